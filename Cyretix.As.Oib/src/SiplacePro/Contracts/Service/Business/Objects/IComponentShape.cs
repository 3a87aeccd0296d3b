using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Represents the service interface of SiplacePro Component's shape.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required,
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentShape"
        )]
    public interface IComponentShape : IChannelPing {

        /// <summary>
        /// Load the component shape based on the full path name.
        /// <para/> Component shape name is indicated by the full path name.
        /// </summary>
        /// <param name="strPathName">Full path name filter</param>
        /// <returns>Component shape object</returns>
        /// <exception cref="ArgumentNullException">if given path name is null</exception>
        /// <exception cref="ArgumentException">if given path name is empty or contains wildcard characters</exception>
        /// <remarks>Wildcard characters like '*' and '?' are not allowed as part of the full path name.</remarks>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape Load(string strPathName);

        /// <summary>
        /// Identical with method Load, but does not send notification
        /// </summary>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape LoadNi(string strPathName);

        /// <summary>
        /// Load the component shape based on the shape object identification.
        /// </summary>
        /// <param name="nOid">The unique object identification of the requested component shape</param>
        /// <returns>Component shape object</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape Load(int nOid);

        /// <summary>
        /// Load the component shape based on the shape object identification.
        /// </summary>
        /// <param name="nOid">The unique object identification of the requested component shape</param>
        /// <returns>Component shape object</returns>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape Load_Long(long nOid);

        /// <summary>
        /// Identical with method Load, but does not send notification
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape LoadNi(int nOid);

        /// <summary>
        /// Identical with method Load, but does not send notification
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape LoadNi_Long(long nOid);

        /// <summary>
        /// Load multiple instances of the component shape based on the shape object identification.
        /// </summary>
        /// <param name="idsOfObjects">IDs of the SiplacePro objects to gather</param>
        /// <returns>Component shape object</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, ComponentShape> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape CreateFromFolder(int nFolderId);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <param name="strUserText">The user text for the new component shape</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <param name="strUserText">The user text for the new component shape</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Create a new component shape branch under the specified target folder.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new branch in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <returns>The newly created component shape branch</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its identity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its identity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its indentity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <param name="strUserText">The user text for the new component shape</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its indentity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <param name="strUserText">The user text for the new component shape</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its indentity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Create a new component shape object under the specified target folder and return its indentity.
        /// </summary>
        /// <param name="nFolderId">Parent folder to create the new object in</param>
        /// <param name="strName">The branch name for the new component shape</param>
        /// <returns>The identity representing the newly created component shape object</returns>
        /// <exception cref="ObjectIdentificationException">if the target object is not a folder object</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Delete a component shape object using its Identity
        /// </summary>
        /// <param name="identity">the Identity object of the component shape to be deleted</param>
        /// <exception cref="ArgumentNullException">if the argument is null</exception>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Retrieve the body length value of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the body length value</returns>        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetBodyLength(int nOid);

        /// <summary>
        /// Retrieve the body length value of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the body length value</returns>        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetBodyLength_Long(long nOid);

        /// <summary>
        /// Retrieve the body width value of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the body width value</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetBodyWidth(int nOid);

        /// <summary>
        /// Retrieve the body width value of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the body width value</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetBodyWidth_Long(long nOid);

        /// <summary>
        /// Retrieve the value of HandlingInfo of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nHandlingInfo">expected value type</param>
        /// <returns>true if the handling info is set, else return false</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool GetIfHandlingInfo(int nOid, HandlingInfo nHandlingInfo);

        /// <summary>
        /// Retrieve the value of HandlingInfo of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nHandlingInfo">expected value type</param>
        /// <returns>true if the handling info is set, else return false</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool GetIfHandlingInfo_Int(int nOid, int nHandlingInfo);

        /// <summary>
        /// Retrieve the value of HandlingInfo of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nHandlingInfo">expected value type</param>
        /// <returns>true if the handling info is set, else return false</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetIfHandlingInfo_Int_Long(long nOid, int nHandlingInfo);

        /// <summary>
        /// Gets the list of assigned TBI cameras. 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the list of assigned TBI cameras. </returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<CameraType> GetAssignedCameras_Long(long nOid);        

        /// <summary>
        /// Create a new Chip component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateChip();

        /// <summary>
        /// Create a new Melf component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateMelf();

        /// <summary>
        /// Create a new Tantal component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateTantal();


        /// <summary>
        /// Create a new ECS component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateECS();

        /// <summary>
        /// Create a new SO2 component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateSO2();

        /// <summary>
        /// Create a new SO2J component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateSO2J();

        /// <summary>
        /// Create a new QFP component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateQFP();

        /// <summary>
        /// Create a new Lcc2 component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>       
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateLcc2();

        /// <summary>
        /// Create a new Plcc4 component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreatePlcc4();

        /// <summary>
        /// Create a new Lcc4 component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateLcc4();

        /// <summary>
        /// Create a new Bga component shape
        /// </summary>
        /// <returns>the newly created component shape object</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape CreateBGA();

        /// <summary>
        /// Get the maximum lead count of the Lcc or Plcc component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="val">dimension value</param>
        /// <param name="dPitch">the pitch value</param>
        /// <param name="leadWidth">the lead width value</param>
        /// <returns>the maximum lead count</returns>      
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetMaxLeadCount(int nOid, double val, double dPitch, double leadWidth);

        /// <summary>
        /// Get the maximum lead count of the Lcc or Plcc component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="val">dimension value</param>
        /// <param name="dPitch">the pitch value</param>
        /// <param name="leadWidth">the lead width value</param>
        /// <returns>the maximum lead count</returns> 
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetMaxLeadCount_Long(long nOid, double val, double dPitch, double leadWidth);

        /// <summary>
        /// Remove a reserve type value in the Shape reserve type values from the collection. This method will re-arrange the existing reserve type values to fit the feeders of the account.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="reserveType">the key to be removed</param>                
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RemovePackage(int nOid, int? reserveType);

        /// <summary>
        /// Remove a reserve type value in the Shape reserve type values from the collection. This method will re-arrange the existing reserve type values to fit the feeders of the account.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="reserveType">the key to be removed</param>                
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemovePackage_Long(long nOid, long? reserveType);

        /// <summary>
        /// Retrieves the effective feeder pitch for the tape feeder type for the specified packaging type. If no feeder type is specified, the default feeder type of the shape is used.
        /// </summary>
        /// <param name="nOid">compoonent shape object id</param>
        /// <param name="pTapeFixedReserveType">reseve type id of tape reel</param>
        /// <returns>the Effective feeder pitch</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int RetrieveEffectiveTapeFeederPitch(int nOid, int? pTapeFixedReserveType);

        /// <summary>
        /// Retrieves the effective feeder pitch for the tape feeder type for the specified packaging type. If no feeder type is specified, the default feeder type of the shape is used.
        /// </summary>
        /// <param name="nOid">compoonent shape object id</param>
        /// <param name="pTapeFixedReserveType">reseve type id of tape reel</param>
        /// <returns>the Effective feeder pitch</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int RetrieveEffectiveTapeFeederPitch_Long(long nOid, long? pTapeFixedReserveType);

        /// <summary>
        /// Sets the value of HandlingInfo of the component shape
        /// </summary>
        /// <param name="nOid">shape object id</param>
        /// <param name="value">the handling info value, must be <see cref="HandlingInfo"/></param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>
        [OperationContract(Name = "set_HandlingInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HandlingInfo(int nOid, int value);

        /// <summary>
        /// Sets the value of HandlingInfo of the component shape
        /// </summary>
        /// <param name="nOid">shape object id</param>
        /// <param name="value">the handling info value, must be <see cref="HandlingInfo"/></param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>
        [OperationContract(Name = "set_HandlingInfo_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HandlingInfo_Long(long nOid, int value);

        /// <summary>
        /// Set the number of components per full reel
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the number of components per full reel</param>
        [OperationContract(Name = "set_ComponentsPerReel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentsPerReel(int nOid, int value);

        /// <summary>
        /// Set the number of components per full reel
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the number of components per full reel</param>
        [OperationContract(Name = "set_ComponentsPerReel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentsPerReel_Long(long nOid, int value);

        /// <summary>
        /// Set the air blast time before the nozzle places the component
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the air blast time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -100ms to 100ms</exception>
        [OperationContract(Name = "set_BlastAirPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BlastAirPlacement(int nOid, int value);

        /// <summary>
        /// Set the air blast time before the nozzle places the component
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the air blast time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -100ms to 100ms</exception>
        [OperationContract(Name = "set_BlastAirPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BlastAirPlacement_Long(long nOid, int value);

        /// <summary>
        /// Set the time the component should be held after picking up.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the waiting time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 2000ms</exception>
        [OperationContract(Name = "set_PickupWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupWaitingTime(int nOid, int value);

        /// <summary>
        /// Set the time the component should be held after picking up.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the waiting time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 2000ms</exception>
        [OperationContract(Name = "set_PickupWaitingTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupWaitingTime_Long(long nOid, int value);

        /// <summary>
        /// Set the air blast time before the nozzle removes the component from the nozzle
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the air blast time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 100ms</exception>
        [OperationContract(Name = "set_BlastAirPutdown")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BlastAirPutdown(int nOid, int value);

        /// <summary>
        /// Set the air blast time before the nozzle removes the component from the nozzle
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the air blast time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 100ms</exception>
        [OperationContract(Name = "set_BlastAirPutdown_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BlastAirPutdown_Long(long nOid, int value);

        /// <summary>
        /// Set the time the component should be held after placing
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the waiting time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 2000ms</exception>
        [OperationContract(Name = "set_PlaceWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlaceWaitingTime(int nOid, int value);

        /// <summary>
        /// Set the time the component should be held after placing
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the waiting time in ms</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0ms to 2000ms</exception>
        [OperationContract(Name = "set_PlaceWaitingTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlaceWaitingTime_Long(long nOid, int value);

        /// <summary>
        /// Set the pickup method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Expected the type of Int32</param>        
        [OperationContract(Name = "set_PickupMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupMode_Int(int nOid, int value);

        /// <summary>
        /// Set the pickup method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Expected the type of Int32</param>        
        [OperationContract(Name = "set_PickupMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupMode_Int_Long(long nOid, int value);

        /// <summary>
        /// Set the pickup method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The PickupMode type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>
        [OperationContract(Name = "set_PickupMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupMode(int nOid, PickupMode value);

        /// <summary>
        /// Set the vacuum switch method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Expected the type of Int32</param>      
        [OperationContract(Name = "set_VACSwitchMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VACSwitchMode_Int(int nOid, int value);

        /// <summary>
        /// Set the vacuum switch method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Expected the type of Int32</param>      
        [OperationContract(Name = "set_VACSwitchMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VACSwitchMode_Int_Long(long nOid, int value);

        /// <summary>
        /// Set the vacuum switch method of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The VacuumSwitchMode type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_VACSwitchMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VACSwitchMode(int nOid, VacuumSwitchMode value);

        /// <summary>
        /// Set the thickness value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the thickness value in mm</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 1000mm(inclusive)</exception>     
        [OperationContract(Name = "set_Thickness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Thickness(int nOid, double value);

        /// <summary>
        /// Set the thickness value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the thickness value in mm</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 1000mm(inclusive)</exception>     
        [OperationContract(Name = "set_Thickness_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Thickness_Long(long nOid, double value);

        /// <summary>
        /// Set the thickness tolerance value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the thickness tolerance value in mm</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 200mm(inclusive)</exception>  
        [OperationContract(Name = "set_ThicknessTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ThicknessTolerance(int nOid, double value);

        /// <summary>
        /// Set the thickness tolerance value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the thickness tolerance value in mm</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 200mm(inclusive)</exception>  
        [OperationContract(Name = "set_ThicknessTolerance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ThicknessTolerance_Long(long nOid, double value);

        /// <summary>
        /// Set the Reject feeder value
        /// <para>if true, an empty component prefeeder will be accepted. Thus the feeder can be re-used sometimes</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the Reject feeder value</param>        
        [OperationContract(Name = "set_RejectFeeder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RejectFeeder(int nOid, bool value);

        /// <summary>
        /// Set the Reject feeder value
        /// <para>if true, an empty component prefeeder will be accepted. Thus the feeder can be re-used sometimes</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the Reject feeder value</param>        
        [OperationContract(Name = "set_RejectFeeder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RejectFeeder_Long(long nOid, bool value);

        /// <summary>
        /// Sets the default reserve type id in the account configuration for the parts of the shape. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.}
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">reserve type id</param>
        [OperationContract(Name = "set_DefaultReserveType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultReserveType(int nOid, int? value);

        /// <summary>
        /// Sets the default reserve type id in the account configuration for the parts of the shape. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.}
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">reserve type id</param>
        [OperationContract(Name = "set_DefaultReserveType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveType_Long(long nOid, long? value);

        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed before the placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type Int32 </param>
        [OperationContract(Name = "set_TestModeBeforePlacement_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TestModeBeforePlacement_Int(int nOid, int value);

        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed before the placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type Int32 </param>
        [OperationContract(Name = "set_TestModeBeforePlacement_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeBeforePlacement_Int_Long(long nOid, int value);


        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed before the placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type ComponentPresenceCheckMode </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_TestModeBeforePlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TestModeBeforePlacement(int nOid, ComponentPresenceCheckMode value);

        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed after the pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type Int32 </param>   
        [OperationContract(Name = "set_TestModeAfterPickup_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TestModeAfterPickup_Int(int nOid, int value);

        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed after the pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type Int32 </param>   
        [OperationContract(Name = "set_TestModeAfterPickup_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TestModeAfterPickup_Int_Long(long nOid, int value);


        /// <summary>
        /// Sets the setting for controlling that in which situation should the component presence Inspection step be executed after the pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type PickupComponentPresenceCheckMode </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_TestModeAfterPickup")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TestModeAfterPickup(int nOid, PickupComponentPresenceCheckMode value);

        /// <summary>
        /// Sets the flag indicating whether to stop after a pickup error.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_StopAfterPickupError")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StopAfterPickupError(int nOid, bool value);

        /// <summary>
        /// Sets the flag indicating whether to stop after a pickup error.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_StopAfterPickupError_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopAfterPickupError_Long(long nOid, bool value);

        /// <summary>
        /// Sets the flag for controlling the situations in which the component presence Inspection step(s) should be executed.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_DoInspection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DoInspection(int nOid, bool value);

        /// <summary>
        /// Sets the flag for controlling the situations in which the component presence Inspection step(s) should be executed.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_DoInspection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoInspection_Long(long nOid, bool value);

        /// <summary>
        /// Sets the flag indicating whether face down recognition is performed.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_DoFaceDownRecognition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DoFaceDownRecognition(int nOid, bool value);

        /// <summary>
        /// Sets the flag indicating whether face down recognition is performed.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the flag value</param>  
        [OperationContract(Name = "set_DoFaceDownRecognition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoFaceDownRecognition_Long(long nOid, bool value);


        /// <summary>
        /// Sets the weight value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the weight value in [g]</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 1000 g(inclusive)</exception>  
        [OperationContract(Name = "set_Weight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Weight(int nOid, double value);

        /// <summary>
        /// Sets the weight value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the weight value in [g]</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) to 1000 g(inclusive)</exception>  
        [OperationContract(Name = "set_Weight_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Weight_Long(long nOid, double value);


        /// <summary>
        /// Sets the vacuum leakage value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the vacuum leakage value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0mm2(exclusive) to max(inclusive)</exception> 
        [OperationContract(Name = "set_VacuumLeackage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VacuumLeackage(int nOid, double value);

        /// <summary>
        /// Sets the vacuum leakage value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the vacuum leakage value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0mm2(exclusive) to max(inclusive)</exception> 
        [OperationContract(Name = "set_VacuumLeackage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumLeackage_Long(long nOid, double value);


        /// <summary>
        /// Suppresses the checking of the limits during the execution of the passed process profile (SIPLACE X-series only).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag determine if allow to suppress</param>        
        [OperationContract(Name = "set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuppressLimitCheck(int nOid, bool value);

        /// <summary>
        /// Suppresses the checking of the limits during the execution of the passed process profile (SIPLACE X-series only).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag determine if allow to suppress</param>        
        [OperationContract(Name = "set_SuppressLimitCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuppressLimitCheck_Long(long nOid, bool value);

        /// <summary>
        /// Sets the Vision compatibility setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">VisionCompatibility setting value</param>
        [OperationContract(Name = "set_VisionCompatibility_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionCompatibility_Int(int nOid, int value);

        /// <summary>
        /// Sets the Vision compatibility setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">VisionCompatibility setting value</param>
        [OperationContract(Name = "set_VisionCompatibility_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionCompatibility_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the Vision compatibility setting type
        /// <para>param[in]: the type of VisionSystemType </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">VisionCompatibility setting value</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>
        [OperationContract(Name = "set_VisionCompatibility")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionCompatibility(int nOid, VisionSystemType value);

        /// <summary>
        /// Sets the Special Placement Process setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Special Placement Process setting value</param>

        [OperationContract(Name = "set_SpecialPlacementProcess_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SpecialPlacementProcess_Int(int nOid, int value);

        /// <summary>
        /// Sets the Special Placement Process setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Special Placement Process setting value</param>    
        [OperationContract(Name = "set_SpecialPlacementProcess_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpecialPlacementProcess_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the Special Placement Process setting type
        /// <para>param[in]: the type of SpecialPlacementProcess </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Special Placement Process setting value</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>
        [OperationContract(Name = "set_SpecialPlacementProcess")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SpecialPlacementProcess(int nOid, SpecialPlacementProcess value);

        /// <summary>
        /// Sets the coplanarity tolerance setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the tolerance value in [mm})</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0..3mm</exception>
        [OperationContract(Name = "set_CoplanarityTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoplanarityTolerance(int nOid, double value);

        /// <summary>
        /// Sets the coplanarity tolerance setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the tolerance value in [mm})</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0..3mm</exception>
        [OperationContract(Name = "set_CoplanarityTolerance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoplanarityTolerance_Long(long nOid, double value);

        /// <summary>
        /// Sets the DoNotReject3DCoplanarity
        /// if true, faulty no 3D Coplanarity feeder will be accepted by the line.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the DoNotReject3D value</param>        
        [OperationContract(Name = "set_DoNotReject3DCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DoNotReject3DCoplanarity(int nOid, bool value);

        /// <summary>
        /// Sets the DoNotReject3DCoplanarity
        /// if true, faulty no 3D Coplanarity feeder will be accepted by the line.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the DoNotReject3D value</param>        
        [OperationContract(Name = "set_DoNotReject3DCoplanarity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoNotReject3DCoplanarity_Long(long nOid, bool value);

        /// <summary>
        /// Sets the custom mass value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the custom mass value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) and [0.1 to 100.0] g</exception>
        [OperationContract(Name = "set_CustomMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomMass(int nOid, double value);

        /// <summary>
        /// Sets the custom mass value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the custom mass value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between 0(exclusive) and [0.1 to 100.0] g</exception>
        [OperationContract(Name = "set_CustomMass_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomMass_Long(long nOid, double value);

        /// <summary>
        /// Sets the flag of the UseCustomMass Definition
        /// <para>If true, then the custom mass will be used.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the UseCustomMass value</param>
        /// 
        [OperationContract(Name = "set_UseCustomMassDefinition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMassDefinition(int nOid, bool value);

        /// <summary>
        /// Sets the flag of the UseCustomMass Definition
        /// <para>If true, then the custom mass will be used.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the UseCustomMass value</param>
        /// 
        [OperationContract(Name = "set_UseCustomMassDefinition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomMassDefinition_Long(long nOid, bool value);

        /// <summary>
        /// Sets the check colinearity setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be colinear for checking</param>
        [OperationContract(Name = "set_CheckColinearity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckColinearity(int nOid, bool value);

        /// <summary>
        /// Sets the check colinearity setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be colinear for checking</param>
        [OperationContract(Name = "set_CheckColinearity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckColinearity_Long(long nOid, bool value);

        /// <summary>
        /// Sets the check lead length setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be of equal length for checking</param>
        [OperationContract(Name = "set_CheckLeadLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckLeadLength(int nOid, bool value);

        /// <summary>
        /// Sets the check lead length setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be of equal length for checking</param>
        [OperationContract(Name = "set_CheckLeadLength_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckLeadLength_Long(long nOid, bool value);

        /// <summary>
        /// Sets the check lead width setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be of equal width for checking</param>
        [OperationContract(Name = "set_CheckLeadWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckLeadWidth(int nOid, bool value);

        /// <summary>
        /// Sets the check lead width setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">component balls to be of equal width for checking</param>
        [OperationContract(Name = "set_CheckLeadWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckLeadWidth_Long(long nOid, bool value);

        /// <summary>
        /// Sets the lead pitch setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the pitch value in [m})</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range]0..1mm]</exception>
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Pitch(int nOid, int value);

        /// <summary>
        /// Sets the lead pitch setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the pitch value in [m})</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range]0..1mm]</exception>
        [OperationContract(Name = "set_Pitch_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch_Long(long nOid, int value);

        /// <summary>
        /// Sets the CreppDistanceZ setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the CreepDistanceZ value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range [0..1.0] * Pitch</exception>
        [OperationContract(Name = "set_CreepDistanceZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CreepDistanceZ(int nOid, double value);

        /// <summary>
        /// Sets the CreppDistanceZ setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the CreepDistanceZ value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range [0..1.0] * Pitch</exception>
        [OperationContract(Name = "set_CreepDistanceZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreepDistanceZ_Long(long nOid, double value);

        /// <summary>
        /// Sets the CheckForUprightPickedComponents
        /// if true, upright picked components will be detected.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value CheckForUprightPickedComponents</param>        
        [OperationContract(Name = "set_CheckForUprightPickedComponents")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckForUprightPickedComponents(int nOid, bool value);

        /// <summary>
        /// Sets the CheckForUprightPickedComponents
        /// if true, upright picked components will be detected.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value CheckForUprightPickedComponents</param>        
        [OperationContract(Name = "set_CheckForUprightPickedComponents_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckForUprightPickedComponents_Long(long nOid, bool value);

        /// <summary>
        /// Gets the TravelProfilePickupLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns> The travel profile for lowering level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TravelProfileTypePickupLower_Int(int nOid);

        /// <summary>
        /// Gets the TravelProfilePickupLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns> The travel profile for lowering level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupLower_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePickupLower_Int_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePickupLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the travel profile type value}.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePickupLower_Int(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePickupLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the travel profile type value}.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupLower_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupLower_Int_Long(long nOid, int value);

        /// <summary>
        /// Gets the TravelProfilePickupLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns> The travel profile for lowering level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TravelProfileTypePickUpMoveDown get_TravelProfileTypePickupLower(int nOid);

        /// <summary>
        /// Gets the TravelProfilePickupLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns> The travel profile for lowering level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        TravelProfileTypePickUpMoveDown get_TravelProfileTypePickupLower_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePickupLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The TravelProfileTypePickUpMoveDown type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_TravelProfileTypePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePickupLower(int nOid, TravelProfileTypePickUpMoveDown value);

        /// <summary>
        /// Sets the TravelProfilePickupLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The TravelProfileTypePickUpMoveDown type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_TravelProfileTypePickupLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TravelProfileTypePickupLower_Long(long nOid, TravelProfileTypePickUpMoveDown value);

        /// <summary>
        /// Gets the TravelProfilePickupRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TravelProfileTypePickupRaise_Int(int nOid);

        /// <summary>
        /// Gets the TravelProfilePickupRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePickupRaise_Int_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePickupRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Enum TravelProfileTypePickUpMoveUp}, containing the travel profile for raising level during pickup.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePickupRaise_Int(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePickupRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Enum TravelProfileTypePickUpMoveUp}, containing the travel profile for raising level during pickup.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePickupRaise_Int_Long(long nOid, int value);

        /// <summary>
        /// Gets the TravelProfilePickupRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TravelProfileTypePickUpMoveUp get_TravelProfileTypePickupRaise(int nOid);

        /// <summary>
        /// Gets the TravelProfilePickupRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during pickup.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePickupRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        TravelProfileTypePickUpMoveUp get_TravelProfileTypePickupRaise_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePickupRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Enum TravelProfileTypePickUpMoveUp}, containing the travel profile for raising level during pickup.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePickupRaise(int nOid, TravelProfileTypePickUpMoveUp value);

        /// <summary>
        /// Sets the TravelProfilePickupRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Enum TravelProfileTypePickUpMoveUp}, containing the travel profile for raising level during pickup.</param>
        [OperationContract(Name = "set_TravelProfileTypePickupRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TravelProfileTypePickupRaise_Long(long nOid, TravelProfileTypePickUpMoveUp value);

        /// <summary>
        /// Gets the TravelProfilePlaceLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for lowering level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TravelProfileTypePlaceLower_Int(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for lowering level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePlaceLower_Int_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePlaceLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePlaceLower_Int(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceLower_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceLower_Int_Long(long nOid, int value);

        /// <summary>
        /// Gets the TravelProfilePlaceLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for lowering level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TravelProfileTypePlacementMoveDown get_TravelProfileTypePlaceLower(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for lowering level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        TravelProfileTypePlacementMoveDown get_TravelProfileTypePlaceLower_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePlaceLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of TravelProfileTypePlacementMoveDown</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePlaceLower(int nOid, TravelProfileTypePlacementMoveDown value);

        /// <summary>
        /// Sets the TravelProfilePlaceLower
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of TravelProfileTypePlacementMoveDown</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceLower_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TravelProfileTypePlaceLower_Long(long nOid, TravelProfileTypePlacementMoveDown value);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TravelProfileTypePlaceRaise_Int(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TravelProfileTypePlaceRaise_Int_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePlaceRaise_Int(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise_Int
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TravelProfileTypePlaceRaise_Int_Long(long nOid, int value);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TravelProfileTypePlacementMoveUp get_TravelProfileTypePlaceRaise(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The travel profile for raising level during placement.}, </returns>
        [OperationContract(Name = "get_TravelProfileTypePlaceRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        TravelProfileTypePlacementMoveUp get_TravelProfileTypePlaceRaise_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of TravelProfileTypePlacementMoveUp</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TravelProfileTypePlaceRaise(int nOid, TravelProfileTypePlacementMoveUp value);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of TravelProfileTypePlacementMoveUp</param>
        [OperationContract(Name = "set_TravelProfileTypePlaceRaise_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TravelProfileTypePlaceRaise_Long(long nOid, TravelProfileTypePlacementMoveUp value);

        /// <summary>
        /// Sets the required precision class setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_RequiredPrecisionClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiredPrecisionClass_Int(int nOid, int value);

        /// <summary>
        /// Sets the required precision class setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_RequiredPrecisionClass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiredPrecisionClass_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the required precision class setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The RequiredPrecisionClass type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_RequiredPrecisionClass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiredPrecisionClass(int nOid, PrecisionClass value);

        /// <summary>
        /// Sets the nozzle orientation for circular parts setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_NozzleOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleOrientation_Int(int nOid, int value);

        /// <summary>
        /// Sets the nozzle orientation for circular parts setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_NozzleOrientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleOrientation_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the nozzle orientation for circular parts setting type
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The Orientation90Degrees type value</param>       
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception>  
        [OperationContract(Name = "set_NozzleOrientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleOrientation(int nOid, Orientation90Degrees value);

        /// <summary>
        /// Sets the distance that the nozzle shaft will be the compressed when the movement up to the pickup position is completed when using compression movement.(AM)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] distance value</param>
        [OperationContract(Name = "set_CompressionDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CompressionDistance(int nOid, double value);

        /// <summary>
        ///  Sets the distance that the nozzle shaft will be the compressed when the movement up to the pickup position is completed when using compression movement.(AM)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] distance value</param>
        [OperationContract(Name = "set_CompressionDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CompressionDistance_Long(long nOid, double value);

        /// <summary>
        /// Sets the flag indicates that Ball 1 Check is required 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">pin1 check setting value</param>
        [OperationContract(Name = "set_RequiresPin1Check")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiresPin1Check(int nOid, bool value);

        /// <summary>
        /// Sets the flag indicates that Ball 1 Check is required 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">pin1 check setting value</param>
        [OperationContract(Name = "set_RequiresPin1Check_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresPin1Check_Long(long nOid, bool value);

        /// <summary>
        /// Sets the Teach point(barcode fiducial) X position related to the barcode mark center in [mm]
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">x position</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -50mm to 50mm</exception>
        [OperationContract(Name = "set_OffsetBarcodeFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetBarcodeFiducialX(int nOid, double value);

        /// <summary>
        /// Sets the Teach point(barcode fiducial) X position related to the barcode mark center in [mm]
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">x position</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -50mm to 50mm</exception>
        [OperationContract(Name = "set_OffsetBarcodeFiducialX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialX_Long(long nOid, double value);

        /// <summary>
        /// Sets the Teach point(barcode fiducial) Y position related to the barcode mark center in [mm]
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">y position</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -50mm to 50mm</exception>
        [OperationContract(Name = "set_OffsetBarcodeFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetBarcodeFiducialY(int nOid, double value);

        /// <summary>
        /// Sets the Teach point(barcode fiducial) Y position related to the barcode mark center in [mm]
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">y position</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between -50mm to 50mm</exception>
        [OperationContract(Name = "set_OffsetBarcodeFiducialY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialY_Long(long nOid, double value);

        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> The default fiducial Feeder type of the device. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The default fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_BarcodeFiducialTypeNi(int nOid);

        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> The default fiducial Feeder type of the device. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The default fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialTypeNi_Long(long nOid);

        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> The default fiducial Feeder type of the device. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The default fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_BarcodeFiducialType(int nOid);

        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> The default fiducial Feeder type of the device. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The default fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialType_Long(long nOid);

        /// <summary>
        /// Sets the Object id of fiducial Barcode type, defined in the fiducial type setting module.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The type of Int32}, The fiducial Feeder type value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between }0 to INT_MAX</exception>
        [OperationContract(Name = "set_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialType(int nOid, int? value);

        /// <summary>
        /// Sets the Object id of fiducial Barcode type, defined in the fiducial type setting module.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The type of Int32}, The fiducial Feeder type value</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between }0 to INT_MAX</exception>
        [OperationContract(Name = "set_BarcodeFiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialType_Long(long nOid, long? value);
        
        /// <summary>
        /// Sets the Object id of fiducial Barcode type, defined in the fiducial type setting module.
        /// </summary>
        /// <remarks>this method will raise internally an event which may prevent changing of shapes
        /// if there are parts referencing this shape and there is no changeset or process for
        /// which the user has already write access for this object.</remarks>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nCouplerOid">the fiducial type object id</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between }0 to INT_MAX</exception>
        [OperationContract(Name = "set_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialTypeRef(int nOid, int? nCouplerOid);

        /// <summary>
        /// Sets the Object id of fiducial Barcode type, defined in the fiducial type setting module.
        /// </summary>
        /// <remarks>this method will raise internally an event which may prevent changing of shapes
        /// if there are parts referencing this shape and there is no changeset or process for
        /// which the user has already write access for this object.</remarks>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nCouplerOid">the fiducial type object id</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range between }0 to INT_MAX</exception>
        [OperationContract(Name = "set_BarcodeFiducialTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialTypeRef_Long(long nOid, long? nCouplerOid);
        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> defined int the FiducialType setting module. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialTypeRef(int nOid);

        /// <summary>
        /// Gets the Object id of fiducial Feeder type
        /// <para> defined int the FiducialType setting module. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The fiducial Feeder type of the device.</returns>
        [OperationContract(Name = "get_BarcodeFiducialTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeFiducialTypeRef_Long(long nOid);

        /// <summary>
        /// Sets the angle value of the barcode fiducial. 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the angle value in [deg]</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range [-180.0; 180.0]</exception>
        [OperationContract(Name = "set_BarcodeFiducialAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialAngle(int nOid, double value);

        /// <summary>
        /// Sets the angle value of the barcode fiducial. 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the angle value in [deg]</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range [-180.0; 180.0]</exception>
        [OperationContract(Name = "set_BarcodeFiducialAngle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialAngle_Long(long nOid, double value);
        /// <summary>
        /// Sets the placement accuracy in [(100.0 * N) / (#components assembled)].
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">x = ma, pmax = 100 - x %</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception> 
        [OperationContract(Name = "set_PlacementAccuracyStandardDeviation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementAccuracyStandardDeviation_Int(int nOid, int value);

        /// <summary>
        /// Sets the placement accuracy in [(100.0 * N) / (#components assembled)].
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">x = ma, pmax = 100 - x %</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        /// <exception cref="SiplaceProArgumentNullException">if the value is null</exception> 
        [OperationContract(Name = "set_PlacementAccuracyStandardDeviation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementAccuracyStandardDeviation_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the placement accuracy in [mm]..
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">placement accuracy setting value</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>   
        [OperationContract(Name = "set_PlacementAccuracy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementAccuracy(int nOid, int value);

        /// <summary>
        /// Sets the placement accuracy in [mm]..
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">placement accuracy setting value</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>   
        [OperationContract(Name = "set_PlacementAccuracy_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementAccuracy_Long(long nOid, int value);

        /// <summary>
        /// Sets flag to mark a parts as odd part. THis might not allowed in SIPLACE Pro according to the system configuration.
        /// <para/> It is stored in the user text of the component shape (entry 2).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether to handling odd shaped parts</param>          
        [OperationContract(Name = "set_EnableOddShapedHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnableOddShapedHandling(int nOid, bool value);

        /// <summary>
        /// Sets flag to mark a parts as odd part. THis might not allowed in SIPLACE Pro according to the system configuration.
        /// <para/> It is stored in the user text of the component shape (entry 2).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether to handling odd shaped parts</param>          
        [OperationContract(Name = "set_EnableOddShapedHandling_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnableOddShapedHandling_Long(long nOid, bool value);

        /// <summary>
        /// Activates or deactivates an additional check to determine if the component was properly clamped.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether to checkboard lock snap in or not</param>         
        [OperationContract(Name = "set_CheckBoardLockSnapIn")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckBoardLockSnapIn(int nOid, bool value);

        /// <summary>
        /// Activates or deactivates an additional check to determine if the component was properly clamped.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether to checkboard lock snap in or not</param>         
        [OperationContract(Name = "set_CheckBoardLockSnapIn_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckBoardLockSnapIn_Long(long nOid, bool value);

        /// <summary>
        /// Sets the Z- threshold value used during placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] the Z- threshold value used during placement</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range of[0.0; 3.0]</exception>
        [OperationContract(Name = "set_SnapInCheckZThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SnapInCheckZThreshold(int nOid, double value);

        /// <summary>
        /// Sets the Z- threshold value used during placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] the Z- threshold value used during placement</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range of[0.0; 3.0]</exception>
        [OperationContract(Name = "set_SnapInCheckZThreshold_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SnapInCheckZThreshold_Long(long nOid, double value);

        /// <summary>
        /// Sets the placement in air Z distance in millimeters
        /// <para>param[in]: the value of type double </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Z distance Millimeters }</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_TouchlessPlacementZDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TouchlessPlacementZDistance(int nOid, double value);

        /// <summary>
        /// Sets the placement in air Z distance in millimeters
        /// <para>param[in]: the value of type double </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Z distance Millimeters }</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_TouchlessPlacementZDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TouchlessPlacementZDistance_Long(long nOid, double value);

        /// <summary>
        /// Sets the Force setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Force setting value</param>
        [OperationContract(Name = "set_PlacementForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementForceSetting_Int(int nOid, int value);

        /// <summary>
        /// Sets the Force setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Force setting value</param>
        [OperationContract(Name = "set_PlacementForceSetting_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceSetting_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the Force setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Force setting value</param>
        [OperationContract(Name = "set_PickupForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupForceSetting_Int(int nOid, int value);

        /// <summary>
        /// Sets the Force setting type
        /// <para>param[in]: the type of Int32 </para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Force setting value</param>
        [OperationContract(Name = "set_PickupForceSetting_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupForceSetting_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the Z threshold setting type
        /// <para>param[in]: the Z threshold value Millimeters</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Z threshold value Millimeters }</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PinInPasteComponentHeightCheckZThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PinInPasteComponentHeightCheckZThreshold(int nOid, double value);

        /// <summary>
        /// Sets the Z threshold setting type
        /// <para>param[in]: the Z threshold value Millimeters</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Z threshold value Millimeters }</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PinInPasteComponentHeightCheckZThreshold_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PinInPasteComponentHeightCheckZThreshold_Long(long nOid, double value);

        /// <summary>
        /// Sets flag indicating whether the chipping detection should be performed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether the chipping detection should be performed</param>
        [OperationContract(Name = "set_UseChippingDetection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseChippingDetection(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether the chipping detection should be performed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether the chipping detection should be performed</param>
        [OperationContract(Name = "set_UseChippingDetection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseChippingDetection_Long(long nOid, bool value);

        /// <summary>
        /// Sets the tag that indicates usage of a custom Z height monitoring threshold.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the is_use_custom_z_height_monitoring tag value}</param>
        [OperationContract(Name = "set_UseCustomZHeightMonitoring")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomZHeightMonitoring(int nOid, bool value);

        /// <summary>
        /// Sets the tag that indicates usage of a custom Z height monitoring threshold.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the is_use_custom_z_height_monitoring tag value}</param>
        [OperationContract(Name = "set_UseCustomZHeightMonitoring_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomZHeightMonitoring_Long(long nOid, bool value);


        /// <summary>
        /// Sets the Z threshold value used during placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] The custom z height monitoring threshold }.</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range of[0.0; 1.0]</exception>}
        [OperationContract(Name = "set_CustomZHeightMonitoringThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomZHeightMonitoringThreshold(int nOid, double value);

        /// <summary>
        ///  Sets the Z threshold value used during placement.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">[mm] The custom z height monitoring threshold }.</param>
        /// <exception cref="SiplaceProRangeException">if the value is out of the range of[0.0; 1.0]</exception>}
        [OperationContract(Name = "set_CustomZHeightMonitoringThreshold_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomZHeightMonitoringThreshold_Long(long nOid, double value);

        /// <summary>
        /// Sets custom moment of inertia required for dynamic mass calculation, [kg mm^2].
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">custom moment of inertia in kg mm^2</param>
        [OperationContract(Name = "set_CustomDpMomentOfInertia")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomDpMomentOfInertia(int nOid, double value);

        /// <summary>
        /// Sets custom moment of inertia required for dynamic mass calculation, [kg mm^2].
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">custom moment of inertia in kg mm^2</param>
        [OperationContract(Name = "set_CustomDpMomentOfInertia_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomDpMomentOfInertia_Long(long nOid, double value);

        /// <summary>
        /// Sets flag indicating whether custom dynamic profile mass calculation param should be used.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether custom dynamic profile mass calculation param should be used</param>
        [OperationContract(Name = "set_UseCustomDpMomentOfInertia")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomDpMomentOfInertia(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether custom dynamic profile mass calculation param should be used.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether custom dynamic profile mass calculation param should be used</param>
        [OperationContract(Name = "set_UseCustomDpMomentOfInertia_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomDpMomentOfInertia_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag if picking up should be done with low force.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether pickup shall be done with low force</returns>       
        [OperationContract(Name = "get_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_PickupWithLowForce(int nOid);

        /// <summary>
        /// Gets flag if picking up should be done with low force.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether pickup shall be done with low force</returns>       
        [OperationContract(Name = "get_PickupWithLowForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_PickupWithLowForce_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether pickup shall be done with low force.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether pickup shall be done with low force</param>
        [OperationContract(Name = "set_PickupWithLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupWithLowForce(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether pickup shall be done with low force.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">flag indicating whether pickup shall be done with low force</param>
        [OperationContract(Name = "set_PickupWithLowForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupWithLowForce_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether the vacuum shall be checked after pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether the vacuum shall be checked</returns>

        [OperationContract(Name = "get_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsVacuumCheck(int nOid);

        /// <summary>
        /// Gets flag indicating whether the vacuum shall be checked after pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether the vacuum shall be checked</returns>

        [OperationContract(Name = "get_IsVacuumCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsVacuumCheck_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether the vacuum shall be checked after pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether the vacuum shall be checked</param>
        [OperationContract(Name = "set_IsVacuumCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsVacuumCheck(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether the vacuum shall be checked after pickup.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether the vacuum shall be checked</param>
        [OperationContract(Name = "set_IsVacuumCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsVacuumCheck_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether the vacuum shall be checked over position after pickup (Not supported in SIPLACE X-SERIES Platforms).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether the vacuum shall be checked over position</returns>

        [OperationContract(Name = "get_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsVacuumCheckOverPosition(int nOid);

        /// <summary>
        /// Gets flag indicating whether the vacuum shall be checked over position after pickup (Not supported in SIPLACE X-SERIES Platforms).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether the vacuum shall be checked over position</returns>

        [OperationContract(Name = "get_IsVacuumCheckOverPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsVacuumCheckOverPosition_Long(long nOid);

        /// <summary>
        /// Sets the flag indicating whether the vacuum shall be checked over position after pickup (Not supported in SIPLACE X-SERIES Platforms).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether the vacuum shall be checked over position</param>
        [OperationContract(Name = "set_IsVacuumCheckOverPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsVacuumCheckOverPosition(int nOid, bool value);

        /// <summary>
        /// Sets the flag indicating whether the vacuum shall be checked over position after pickup (Not supported in SIPLACE X-SERIES Platforms).
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether the vacuum shall be checked over position</param>
        [OperationContract(Name = "set_IsVacuumCheckOverPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsVacuumCheckOverPosition_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether automatic workpiece correction shall be carried out (Available on SIPLACE X-Series platforms and S10 modul..
        /// Not available on S20 and S30 modul.)
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether automatic workpiece correction shall be carried out</returns>

        [OperationContract(Name = "get_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAutoCorrection(int nOid);

        /// <summary>
        /// Gets flag indicating whether automatic workpiece correction shall be carried out (Available on SIPLACE X-Series platforms and S10 modul..
        /// Not available on S20 and S30 modul.)
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether automatic workpiece correction shall be carried out</returns>

        [OperationContract(Name = "get_IsAutoCorrection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAutoCorrection_Long(long nOid);

        /// <summary>
        /// Sets the flag indicating whether automatic workpiece correction shall be carried out (Available on SIPLACE X-Series platforms and S10 modul..
        /// Not available on S20 and S30 modul.)
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether automatic workpiece correction shall be carried out</param>
        [OperationContract(Name = "set_IsAutoCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsAutoCorrection(int nOid, bool value);

        /// <summary>
        /// Sets the flag indicating whether automatic workpiece correction shall be carried out (Available on SIPLACE X-Series platforms and S10 modul..
        /// Not available on S20 and S30 modul.)
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether automatic workpiece correction shall be carried out</param>
        [OperationContract(Name = "set_IsAutoCorrection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsAutoCorrection_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether centering calculator shall be applied (Not supported in SIPLACE X-SERIES Platfroms).
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether centering calculator shall be applied</returns>

        [OperationContract(Name = "get_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsEnableCentering(int nOid);

        /// <summary>
        /// Gets flag indicating whether centering calculator shall be applied (Not supported in SIPLACE X-SERIES Platfroms).
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether centering calculator shall be applied</returns>

        [OperationContract(Name = "get_IsEnableCentering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsEnableCentering_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether centering calculator shall be applied (Not supported in SIPLACE X-SERIES Platfroms).
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether centering calculator shall be applied</param>
        [OperationContract(Name = "set_IsEnableCentering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsEnableCentering(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether centering calculator shall be applied (Not supported in SIPLACE X-SERIES Platfroms).
        /// <para> IMPORTANT! The value "true" is currently NOT accepted!</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether centering calculator shall be applied</param>
        [OperationContract(Name = "set_IsEnableCentering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsEnableCentering_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether packages with reduced optical width shall be allowed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether packages with reduced optical width shall be allowed</returns>

        [OperationContract(Name = "get_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsReduceOpticalWidth(int nOid);

        /// <summary>
        /// Gets flag indicating whether packages with reduced optical width shall be allowed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether packages with reduced optical width shall be allowed</returns>

        [OperationContract(Name = "get_IsReduceOpticalWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsReduceOpticalWidth_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether packages with reduced optical width shall be allowed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether packages with reduced optical width shall be allowed</param>
        [OperationContract(Name = "set_IsReduceOpticalWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsReduceOpticalWidth(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether packages with reduced optical width shall be allowed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether packages with reduced optical width shall be allowed</param>
        [OperationContract(Name = "set_IsReduceOpticalWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsReduceOpticalWidth_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether a coplanarity check should be carried out.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether a coplanarity check should be carried out.</returns>

        [OperationContract(Name = "get_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCoplanarity(int nOid);

        /// <summary>
        /// Gets flag indicating whether a coplanarity check should be carried out.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether a coplanarity check should be carried out.</returns>

        [OperationContract(Name = "get_IsCoplanarity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCoplanarity_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether a coplanarity check should be carried out.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether a coplanarity check should be carried out.</param>
        [OperationContract(Name = "set_IsCoplanarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsCoplanarity(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether a coplanarity check should be carried out.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether a coplanarity check should be carried out.</param>
        [OperationContract(Name = "set_IsCoplanarity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsCoplanarity_Long(long nOid, bool value);

        /// <summary>
        /// Sets the original Leave Replace Unit (LRU) number in the component shape.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">LRU number value</param> 
        [OperationContract(Name = "set_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LRUNumber(int nOid, int value);

        /// <summary>
        /// Sets the original Leave Replace Unit (LRU) number in the component shape.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">LRU number value</param> 
        [OperationContract(Name = "set_LRUNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LRUNumber_Long(long nOid, int value);

        /// <summary>
        /// Gets the total number of leads.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the total number of leads</returns>

        [OperationContract(Name = "get_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TotalNumberOfLeads(int nOid);

        /// <summary>
        /// Gets the total number of leads.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the total number of leads</returns>

        [OperationContract(Name = "get_TotalNumberOfLeads_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalNumberOfLeads_Long(long nOid);

        /// <summary>
        /// Sets the total number of leads.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the total number of leads</param>
        [OperationContract(Name = "set_TotalNumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TotalNumberOfLeads(int nOid, int value);

        /// <summary>
        /// Sets the total number of leads.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the total number of leads</param>
        [OperationContract(Name = "set_TotalNumberOfLeads_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TotalNumberOfLeads_Long(long nOid, int value);

        /// <summary>
        /// Gets the total number of balls.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the total number of balls</returns>

        [OperationContract(Name = "get_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TotalNumberOfBalls(int nOid);

        /// <summary>
        /// Gets the total number of balls.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the total number of balls</returns>

        [OperationContract(Name = "get_TotalNumberOfBalls_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalNumberOfBalls_Long(long nOid);

        /// <summary>
        /// Sets the total number of balls.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the total number of balls</param>
        [OperationContract(Name = "set_TotalNumberOfBalls")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TotalNumberOfBalls(int nOid, int value);

        /// <summary>
        /// Sets the total number of balls.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the total number of balls</param>
        [OperationContract(Name = "set_TotalNumberOfBalls_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TotalNumberOfBalls_Long(long nOid, int value);

        /// <summary>
        /// IS01005 information for this componre shape instance.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>TRUE for IS01005, FALSE for non 01005 shapes</returns>        
        [OperationContract(Name = "get_Is01005")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Is01005(int nOid);

        /// <summary>
        /// IS01005 information for this componre shape instance.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>TRUE for IS01005, FALSE for non 01005 shapes</returns>        
        [OperationContract(Name = "get_Is01005_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Is01005_Long(long nOid);

        /// <summary>
        /// IS0201 information for this componre shape instance.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>TRUE for IS0201, FALSE for non 0201 shapes</returns>        
        [OperationContract(Name = "get_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Is0201(int nOid);

        /// <summary>
        /// IS0201 information for this componre shape instance.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>TRUE for IS0201, FALSE for non 0201 shapes</returns>        
        [OperationContract(Name = "get_Is0201_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Is0201_Long(long nOid);

        /// <summary>
        /// Sets IS0201 information for this material instance.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="value">TRUE for IS0201, FALSE for non 0201 shapes</param>
        [OperationContract(Name = "set_Is0201")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Is0201(int nOid, bool value);

        /// <summary>
        /// Sets IS0201 information for this material instance.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="value">TRUE for IS0201, FALSE for non 0201 shapes</param>
        [OperationContract(Name = "set_Is0201_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Is0201_Long(long nOid, bool value);

        /// <summary>
        /// Gets the calculated mass value of a component shape
        /// The calculation depends on the shape data.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the calculated mass value in [g]</returns>
        [OperationContract(Name = "get_CalculatedMass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_CalculatedMass(int nOid);

        /// <summary>
        /// Gets the calculated mass value of a component shape
        /// The calculation depends on the shape data.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the calculated mass value in [g]</returns>
        [OperationContract(Name = "get_CalculatedMass_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedMass_Long(long nOid);

        /// <summary>
        /// Gets the used mass value of a component shape.
        /// The mass is used in the various algorithms to calculate the accelerations.
        /// In case "use custom mass value" is set, the mass is equal to the "custom mass value" value.
        /// In case "use custom mass value" is not set, the mass is equal to the "calculated mass" value.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the mass value in [g]</returns>        
        [OperationContract(Name = "get_Mass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Mass(int nOid);

        /// <summary>
        /// Gets the used mass value of a component shape.
        /// The mass is used in the various algorithms to calculate the accelerations.
        /// In case "use custom mass value" is set, the mass is equal to the "custom mass value" value.
        /// In case "use custom mass value" is not set, the mass is equal to the "calculated mass" value.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the mass value in [g]</returns>        
        [OperationContract(Name = "get_Mass_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Mass_Long(long nOid);

        /// <summary>
        /// Gets the volume value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the volume value in [mm3]</returns>
        [OperationContract(Name = "get_Volume")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Volume(int nOid);

        /// <summary>
        /// Gets the volume value of a component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the volume value in [mm3]</returns>
        [OperationContract(Name = "get_Volume_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Volume_Long(long nOid);

        /// <summary>
        ///  Sets the pickup placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type double [N] </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PickupForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupForce(int nOid, double value);

        /// <summary>
        /// Sets the placement placement force in Newton.
        /// <para>Actually this property is simply forwarding to the property PlacementForceRaw. In newer software versions the caption of this property may get changed.
        /// The userinterface and API will then provide more control.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The placement force [N] </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_Force")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Force(int nOid, double value);

        /// <summary>
        /// Sets the pickup placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type double [N] </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PickupForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupForce_Long(long nOid, double value);

        /// <summary>
        /// Sets the placement placement force in Newton.
        /// <para>Actually this property is simply forwarding to the property PlacementForceRaw. In newer software versions the caption of this property may get changed.
        /// The userinterface and API will then provide more control.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The placement force [N] </param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_Force_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Force_Long(long nOid, double value);
        
        /// <summary>
        /// Gets the placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The placement force value of type double [N] </returns>
        [OperationContract(Name = "get_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PlacementForceRaw(int nOid);

        /// <summary>
        /// Gets the placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The placement force value of type double [N] </returns>
        [OperationContract(Name = "get_PlacementForceRaw_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PlacementForceRaw_Long(long nOid);

        /// <summary>
        /// Sets the placement placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type double [N]</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PlacementForceRaw")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementForceRaw(int nOid, double value);

        /// <summary>
        /// Sets the placement placement force in Newton.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the value of type double [N]</param>
        /// <exception cref="SiplaceProRangeException">if the value is invalid</exception>
        [OperationContract(Name = "set_PlacementForceRaw_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceRaw_Long(long nOid, double value);

        /// <summary>
        /// Gets the placement force in Newton. (Scaled x1000)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The placement force value of type Int32}, placement force [mN] </returns>
        [OperationContract(Name = "get_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementForceInteger(int nOid);

        /// <summary>
        /// Gets the placement force in Newton. (Scaled x1000)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The placement force value of type Int32}, placement force [mN] </returns>
        [OperationContract(Name = "get_PlacementForceInteger_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PlacementForceInteger_Long(long nOid);

        /// <summary>
        /// Sets the placement placement force in Newton. (Scaled x1000)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of type Int32 [mN]</param> 
        [OperationContract(Name = "set_PlacementForceInteger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementForceInteger(int nOid, int value);

        /// <summary>
        /// Sets the placement placement force in Newton. (Scaled x1000)
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of type Int32 [mN]</param> 
        [OperationContract(Name = "set_PlacementForceInteger_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementForceInteger_Long(long nOid, int value);

        /// <summary>
        /// Query if a component sensor attachment is required to detect components during setup and calibration.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>component sensor setting value</returns>        
        [OperationContract(Name = "get_NeedsComponentSensor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_NeedsComponentSensor(int nOid);

        /// <summary>
        /// Query if a component sensor attachment is required to detect components during setup and calibration.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>component sensor setting value</returns>        
        [OperationContract(Name = "get_NeedsComponentSensor_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_NeedsComponentSensor_Long(long nOid);

        /// <summary>
        /// Gets the predefinedplacementaccuracy values.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the predefined values for placement accuracy in [%] array </returns>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValuesNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int[] get_PredefindedPlacementAccuracyValuesNi(int nOid);

        /// <summary>
        /// Gets the predefinedplacementaccuracy values.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the predefined values for placement accuracy in [%] array </returns>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValuesNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int[] get_PredefindedPlacementAccuracyValuesNi_Long(long nOid);

        /// <summary>
        /// Gets the predefinedplacementaccuracy values.
        /// <para> This overload calls reader functions on the machine. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the predefined values for placement accuracy in [%] array </returns>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValues")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int[] get_PredefindedPlacementAccuracyValues(int nOid);

        /// <summary>
        /// Gets the predefinedplacementaccuracy values.
        /// <para> This overload calls reader functions on the machine. }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the predefined values for placement accuracy in [%] array </returns>
        [OperationContract(Name = "get_PredefindedPlacementAccuracyValues_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int[] get_PredefindedPlacementAccuracyValues_Long(long nOid);

        /// <summary>
        /// Gets flag indicating whether the standard force shall be used for placing
        /// <para> otherwise applies this Force). }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether to use standard force</returns>  
        [OperationContract(Name = "get_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseStandardForcePlace(int nOid);

        /// <summary>
        /// Gets flag indicating whether the standard force shall be used for placing
        /// <para> otherwise applies this Force). }</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether to use standard force</returns>  
        [OperationContract(Name = "get_UseStandardForcePlace_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseStandardForcePlace_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether the standard force shall be used for placing
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether to use standard force</param>  
        [OperationContract(Name = "set_UseStandardForcePlace")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseStandardForcePlace(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether the standard force shall be used for placing
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether to use standard force</param>  
        [OperationContract(Name = "set_UseStandardForcePlace_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseStandardForcePlace_Long(long nOid, bool value);

        /// <summary>
        /// Gets flag indicating whether the part has a special placement process with predefined parameters
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether a special placement process is used</returns>  
        [OperationContract(Name = "get_HasSpecialPlacementProcessWithFixedParameters")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_HasSpecialPlacementProcessWithFixedParameters(int nOid);

        /// <summary>
        /// Gets flag indicating whether the part has a special placement process with predefined parameters
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>a flag indicating whether a special placement process is used</returns>  
        [OperationContract(Name = "get_HasSpecialPlacementProcessWithFixedParameters_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_HasSpecialPlacementProcessWithFixedParameters_Long(long nOid);

        /// <summary>
        /// Sets flag indicating whether the pin-in-paste-check shall performed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether pin-in-paste-check shall performed</param>  
        [OperationContract(Name = "set_UsePinInPasteComponentHeightCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UsePinInPasteComponentHeightCheck(int nOid, bool value);

        /// <summary>
        /// Sets flag indicating whether the pin-in-paste-check shall performed
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">a flag indicating whether pin-in-paste-check shall performed</param>  
        [OperationContract(Name = "set_UsePinInPasteComponentHeightCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsePinInPasteComponentHeightCheck_Long(long nOid, bool value);
       
        /// <summary>
        /// Add an entry to the Shape reserve types.
        /// <para>Key and value the reserve type. }.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        [OperationContract(Name = "ReserveTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesAdd(int nOid, int? key1, int? value1);

        /// <summary>
        /// Add an entry to the Shape reserve types.
        /// <para>Key and value the reserve type. }.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        [OperationContract(Name = "ReserveTypesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesAdd_Long(long nOid, long? key1, long? value1);

        /// <summary>
        /// Remove an entry from the Shape reserve types.
        /// <para>Key and value the reserve type. }.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be removed</param>
        [OperationContract(Name = "ReserveTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesRemove(int nOid, int? key1);

        /// <summary>
        /// Remove an entry from the Shape reserve types.
        /// <para>Key and value the reserve type. }.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be removed</param>
        [OperationContract(Name = "ReserveTypesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesRemove_Long(long nOid, long? key1);

        /// <summary>
        /// Clear the Shape reserve types collection..
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "ReserveTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReserveTypesClear(int nOid);

        /// <summary>
        /// Clear the Shape reserve types collection..
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "ReserveTypesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReserveTypesClear_Long(long nOid);

        /// <summary>
        /// Add an comment to the Shape comments for Type 2 Comments. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        /// <returns>the new comment index in the comment list</returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Add an comment to the Shape comments for Type 2 Comments. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        /// <returns>the new comment index in the comment list</returns>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Add a comment to the Shape comments. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Add a comment to the Shape comments. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be added</param>
        /// <param name="value1">the value to be added</param>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Remove an entry from the comment collection. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be removed</param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Remove an entry from the comment collection. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="key1">the key to be removed</param>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clear the comments collection. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Clear the comments collection. This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape and there is no changeset or process for which the user has already write access for this object.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// Add an entry to the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The value to be added}.</param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// Add an entry to the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The value to be added}.</param>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// Remove an entry from the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nIndex">The index to be removed}.</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Remove an entry from the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nIndex">The index to be removed}.</param>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Clear the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Clear the ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Swap the comment index in ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nKey1">first index}.</param>
        /// <param name="nKey2">second index}.</param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Swap the comment index in ExternalLinks.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nKey1">first index}.</param>
        /// <param name="nKey2">second index}.</param>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Move the comment index in ExternalLinks .
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nKeyFrom">from index}.</param>
        /// <param name="nKeyTo">to index}.</param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Move the comment index in ExternalLinks .
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="nKeyFrom">from index}.</param>
        /// <param name="nKeyTo">to index}.</param>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
  
        /// <summary>
        /// Gets the value of LRUNumber of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the value of LRUNumber, an integer number</returns>   
        [OperationContract(Name = "get_LRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LRUNumber(int nOid);

        /// <summary>
        /// Gets the value of LRUNumber of the component shape
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the value of LRUNumber, an integer number</returns>   
        [OperationContract(Name = "get_LRUNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LRUNumber_Long(long nOid);

        /// <summary>
        /// Sets the TravelProfilePickupLower
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract(Name = "set_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePickupLower(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePickupLower
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">value of Int32</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePickupLower_Long(long nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePickupRaise
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Int32 "enum"</param>
        [OperationContract(Name = "set_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePickupRaise(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePickupRaise
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Int32 "enum"</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePickupRaise_Long(long nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceLower
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Value of Int32</param>
        [OperationContract(Name = "set_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePlaceLower(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceLower
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Value of Int32</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePlaceLower_Long(long nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Value of Int32</param>
        [OperationContract(Name = "set_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePlaceRaise(int nOid, int value);

        /// <summary>
        /// Sets the TravelProfilePlaceRaise
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">Value of Int32</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_TravelProfilePlaceRaise_Long(long nOid, int value);

        /// <summary>
        /// Sets flag indicating whether placement with standard force is selected
        /// <para>Otherwise the user defined pickup force value will be used. }.</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the placement standard force setting value</param>     
        [OperationContract(Name = "set_UseStandardForcePickUp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_UseStandardForcePickUp(int nOid, bool value);

        /// <summary>
        /// Sets whether a part is picked up vertically or horizontally flipped by placement equipment built to do this.
        /// <para>If set, the pick up nozzle amount will be 2 instead of 1.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the component vertical nozzle setting value </param>       
        [OperationContract(Name = "set_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_VerticalNozzle(int nOid, bool value);

        /// <summary>
        /// Sets whether a part is picked up vertically or horizontally flipped by placement equipment built to do this.
        /// <para>If set, the pick up nozzle amount will be 2 instead of 1.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">the component vertical nozzle setting value </param>       
        [OperationContract(Name = "set_VerticalNozzle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_VerticalNozzle_Long(long nOid, bool value);

        /// <summary>
        /// Gets the TravelProfilePickupLower
        /// <para>Enum TravelProfileTypePickUpMoveDown}, containing the travel profile for lowering level during pickup.</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Int32 "enum"</returns>
        [OperationContract(Name = "get_TravelProfilePickupLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePickupLower(int nOid);

        /// <summary>
        /// Gets the TravelProfilePickupRaise
        /// <para>Enum TravelProfileTypePickUpMoveUp, containing the travel profile for raising level during pickup.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Int32 "enum"</returns>
        [OperationContract(Name = "get_TravelProfilePickupRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePickupRaise(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceLower
        /// <para>Enum TravelProfilePlacementMoveDown}, containing the travel profile for lowering level during placement.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Value of Int32</returns>
        [OperationContract(Name = "get_TravelProfilePlaceLower")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePlaceLower(int nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise
        /// <para>Enum TravelProfilePlacementMoveUp}, containing the travel profile for raising level during placement.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Value of Int32}</returns>
        [OperationContract(Name = "get_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePlaceRaise(int nOid);


        /// <summary>
        /// Gets the TravelProfilePickupLower
        /// <para>Enum TravelProfileTypePickUpMoveDown}, containing the travel profile for lowering level during pickup.</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Int32 "enum"</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePickupLower_Long(long nOid);

        /// <summary>
        /// Gets the TravelProfilePickupRaise
        /// <para>Enum TravelProfileTypePickUpMoveUp, containing the travel profile for raising level during pickup.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Int32 "enum"</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePickupRaise_Long(long nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceLower
        /// <para>Enum TravelProfilePlacementMoveDown}, containing the travel profile for lowering level during placement.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Value of Int32</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePlaceLower_Long(long nOid);

        /// <summary>
        /// Gets the TravelProfilePlaceRaise
        /// <para>Enum TravelProfilePlacementMoveUp}, containing the travel profile for raising level during placement.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para>
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>Value of Int32}</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        int get_TravelProfilePlaceRaise_Long(long nOid);

        /// <summary>
        /// Returns whether a part is picked up vertically or horizontally flipped by placement equipment built to do this.
        /// <para>If set, the pick up nozzle amount will be 2 instead of 1.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para> 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the vertical nozzle flag</returns>
        [OperationContract(Name = "get_VerticalNozzle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        bool get_VerticalNozzle(int nOid);

        /// <summary>
        /// Returns whether a part is picked up vertically or horizontally flipped by placement equipment built to do this.
        /// <para>If set, the pick up nozzle amount will be 2 instead of 1.}</para>
        /// <para>This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.}</para> 
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>the vertical nozzle flag</returns>
        [OperationContract(Name = "get_VerticalNozzle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        bool get_VerticalNozzle_Long(long nOid);

        /// <summary>
        /// Sets the default feeder type for account configuration around component parts of the shape.
        /// </summary>
        /// <param name="nOid">shape object id</param>
        /// <param name="value">When null, the placement equipment defines the default.</param>       
        [OperationContract(Name = "set_DefaultFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederType(int nOid, System.Nullable<int> value);

        /// <summary>
        /// Sets the default feeder type for account configuration around component parts of the shape.
        /// </summary>
        /// <param name="nOid">shape object id</param>
        /// <param name="value">When null, the placement equipment defines the default.</param>       
        [OperationContract(Name = "set_DefaultFeederType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Sets the default feeder type object the account uses to map a part to a feeder.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value"> Zero mean that the placement machine will calculate the default type object.</param>
        /// <remarks> This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape
        /// and there is no changeset or process for which the user has already write access for this object.</remarks>
        [OperationContract(Name = "set_DefaultFeederTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederTypeObject(int nOid, System.Nullable<int> value);

        /// <summary>
        /// Sets the default feeder type object the account uses to map a part to a feeder.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value"> Zero mean that the placement machine will calculate the default type object.</param>
        /// <remarks> This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape
        /// and there is no changeset or process for which the user has already write access for this object.</remarks>
        [OperationContract(Name = "set_DefaultFeederTypeObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederTypeObject_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Sets the default reserve type object the account uses to map a part to a feeder.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value"> Zero mean that the placement machine will calculate the default type object.</param>
        /// <remarks> This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape
        /// and there is no changeset or process for which the user has already write access for this object.</remarks>
        [OperationContract(Name = "set_DefaultReserveTypeObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultReserveTypeObject(int nOid, System.Nullable<int> value);

        /// <summary>
        /// Sets the default reserve type object the account uses to map a part to a feeder.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value"> Zero mean that the placement machine will calculate the default type object.</param>
        /// <remarks> This method will raise internally an event which may prevent changing of shapes if there are parts referencing this shape
        /// and there is no changeset or process for which the user has already write access for this object.</remarks>
        [OperationContract(Name = "set_DefaultReserveTypeObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultReserveTypeObject_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Gets the short feeder name for the default feeder type.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The short feeder name of the default feeder type</returns>
        [OperationContract(Name = "get_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultFeederShortName(int nOid);

        /// <summary>
        /// Gets the short feeder name for the default feeder type.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <returns>The short feeder name of the default feeder type</returns>
        [OperationContract(Name = "get_DefaultFeederShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName_Long(long nOid);

        /// <summary>
        /// Sets The short feeder name of the default feeder type.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The short feeder name of the default feeder type}.</param>
        [OperationContract(Name = "set_DefaultFeederShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederShortName(int nOid, string value);

        /// <summary>
        /// Sets The short feeder name of the default feeder type.
        /// </summary>
        /// <param name="nOid">component shape object id</param>
        /// <param name="value">The short feeder name of the default feeder type}.</param>
        [OperationContract(Name = "set_DefaultFeederShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName_Long(long nOid, string value);

        /// <summary>
        /// Gets the short names of the tray feeders
        /// </summary>
        /// <param name="nOid"> component shape object id</param>
        /// <returns> The short names of the tray feeders</returns>
        [OperationContract(Name = "get_TrayFeederListShortNameNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);

        /// <summary>
        /// Gets the short names of the tray feeders
        /// </summary>
        /// <param name="nOid"> component shape object id</param>
        /// <returns> The short names of the tray feeders</returns>
        [OperationContract(Name = "get_TrayFeederListShortNameNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi_Long(long nOid);

        /// <summary>
        /// Gets the short names of the tray feeders
        /// </summary>
        /// <param name="nOid"> component shape object id</param>
        /// <returns> The short names of the tray feeders</returns>
        [OperationContract(Name = "get_TrayFeederListShortName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortName(int nOid);

        /// <summary>
        /// Gets the short names of the tray feeders
        /// </summary>
        /// <param name="nOid"> component shape object id</param>
        /// <returns> The short names of the tray feeders</returns>
        [OperationContract(Name = "get_TrayFeederListShortName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName_Long(long nOid);

    }
}
