namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
   using System;
   using System.Collections;
   using System.Drawing;
   using System.ServiceModel;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
   using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
   using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

   /// <summary>
   /// Interface for nozzle type object.
   /// </summary>
   [ServiceContract(Namespace = "http://www.placement-systems.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleType",
      SessionMode = SessionMode.Required)]
   public interface INozzleType : IChannelPing
   {
      /// <summary>
      /// Changes the EarlyAirKiss.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_EarlyAirKiss")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
      void set_EarlyAirKiss(int nOid, bool value);

      /// <summary>
      /// Changes the DisplayedInReducedView.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_DisplayedInReducedView")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_DisplayedInReducedView(int nOid, bool value);

      /// <summary>
      /// Changes the DisplayedInReducedView.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_DisplayedInReducedView_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_DisplayedInReducedView_Long(long nOid, bool value);

      /// <summary>
      /// Changes the MaxSetupCount.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxSetupCount")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_MaxSetupCount(int nOid, int value);

      /// <summary>
      /// Changes the MaxSetupCount.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxSetupCount_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MaxSetupCount_Long(long nOid, int value);

      /// <summary>
      /// Changes the CanBeUsedWithComponentSensor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CanBeUsedWithComponentSensor")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_CanBeUsedWithComponentSensor(int nOid, bool value);

      /// <summary>
      /// Changes the CanBeUsedWithComponentSensor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CanBeUsedWithComponentSensor_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_CanBeUsedWithComponentSensor_Long(long nOid, bool value);

      /// <summary>
      /// Changes the Advanced Settings.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_AdvancedSettings")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_AdvancedSettings(int nOid, int? value);

      /// <summary>
      /// Changes the Advanced Settings.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_AdvancedSettings_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_AdvancedSettings_Long(long nOid, long? value);

      #region operations

      /// <summary>
      /// Loads a node type object with pathname. If the nodetype is an administration nodetype,
      /// the current point in the name space is used.
      /// </summary>
      /// <param name="strPathName">node type name incl. path</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "Load")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType Load(string strPathName);

      /// <summary>
      /// Loads a node type object with pathname. NOT ignoring the current namespace point, the system
      /// uses the complete entry, which must be the absolut name incl. path.
      /// </summary>
      /// <param name="strPathName">node type name incl. path</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "LoadNi")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType LoadNi(string strPathName);

      /// <summary>
      /// Loads a node type object with ID.
      /// <paramref name="nOid"/> denotes the id of the object.
      /// </summary>
      /// <param name="nOid">id of the object</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "LoadFromId")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType Load(int nOid);

      /// <summary>
      /// Loads a node type object with ID.
      /// <paramref name="nOid"/> denotes the id of the object.
      /// </summary>
      /// <param name="nOid">id of the object</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "LoadFromId_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType Load_Long(long nOid);

      /// <summary>
      /// Loads a node type object with ID.
      /// <paramref name="nOid"/> denotes the id of the object.
      /// Ignoring the current namespace point, The system uses the current entry to point at the object.
      /// </summary>
      /// <param name="nOid">id of the object</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "LoadFromIdNi")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType LoadNi(int nOid);

      /// <summary>
      /// Loads a node type object with ID.
      /// <paramref name="nOid"/> denotes the id of the object.
      /// Ignoring the current namespace point, The system uses the current entry to point at the object.
      /// </summary>
      /// <param name="nOid">id of the object</param>
      /// <returns>the node type object</returns>
      [OperationContract(Name = "LoadFromIdNi_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType LoadNi_Long(long nOid);

      /// <summary>
      /// Loads nodetype objects with id.
      /// </summary>
      /// <param name="idsOfObjects">Ids of objects to be loaded</param>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      System.Collections.Generic.Dictionary<long, NozzleType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

      /// <summary>
      /// Creates a nozzle type object.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolder")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType CreateFromFolder(int nFolderId);

      /// <summary>
      /// Creates a nozzle type object.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolder_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType CreateFromFolder_Long(long nFolderId);

      /// <summary>
      /// Creates a nozzle type object with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// <paramref name="strUserText"/> is a user specific text of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <param name="strUserText">object's usertext</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolderWithNameUserText")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

      /// <summary>
      /// Creates a nozzle type object with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// <paramref name="strUserText"/> is a user specific text of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <param name="strUserText">object's usertext</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

      /// <summary>
      /// Creates a nozzle type object with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolderWithName")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType CreateFromFolderWithName(int nFolderId, string strName);

      /// <summary>
      /// Creates a nozzle type object with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <returns>nozzle type object</returns>
      [OperationContract(Name = "CreateFromFolderWithName_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType CreateFromFolderWithName_Long(long nFolderId, string strName);

      /// <summary>
      /// Creates a nozzle type object id.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolder")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolder(int nFolderId);

      /// <summary>
      /// Creates a nozzle type object id.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolder_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolder_Long(long nFolderId);

      /// <summary>
      /// Creates a nozzle type identity with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// <paramref name="strUserText"/> is a user specific text of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <param name="strUserText">object's usertext</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

      /// <summary>
      /// Creates a nozzle type identity with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// <paramref name="strUserText"/> is a user specific text of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <param name="strUserText">object's usertext</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

      /// <summary>
      /// Creates a nozzle type identity with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolderWithName")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

      /// <summary>
      /// Creates a nozzle type identity with default fields.
      /// <paramref name="nFolderId"/> is the id of the folder where the object should be stored.
      /// <paramref name="strName"/> is the name of the object.
      /// </summary>
      /// <param name="nFolderId">id of the folder</param>
      /// <param name="strName">object name</param>
      /// <returns>nozzle type object id</returns>
      [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

      /// <summary>
      /// Deletes a nozzle type object.
      /// <paramref name="identity"/> is the object's id.
      /// </summary>
      /// <param name="identity">object's id</param>
      [OperationContract(Name = "DeleteFromIdentity")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete]
      void Delete(Identity identity);

      /// <summary>
      /// Creates a custom component nozzle type with a specified internal nozzle type as the source.
      /// </summary>
      /// <param name="folder">the parent folder for the new custom nozzle type</param>
      /// <param name="sourceNozzleType">the source nozzle type to connect the new custom nozzle type</param>
      /// <param name="identity">out parameter with the id of the new nozzle type instance</param>
      /// <returns>the newly created nozzle type instance</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      NozzleType CreateCustomNozzleType(int? folder, int? sourceNozzleType, out Identity identity);

      /// <summary>
      /// Creates a custom component nozzle type with a specified internal nozzle type as the source.
      /// </summary>
      /// <param name="folder">the parent folder for the new custom nozzle type</param>
      /// <param name="sourceNozzleType">the source nozzle type to connect the new custom nozzle type</param>
      /// <param name="identity">out parameter with the id of the new nozzle type instance</param>
      /// <returns>the newly created nozzle type instance</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      NozzleType CreateCustomNozzleType_Long(long? folder, long? sourceNozzleType, out Identity identity);

      /// <summary>
      /// Copy default values from a specified base nozzle type to this object
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <param name="nozzleType">the base nozzle type</param>
      /// <pre>
      /// Conditions:
      /// 1. nozzle type is not null
      /// 2. nozzle type is not a custom component nozzle
      /// </pre>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void CopyDefaults(int nOid, int? nozzleType);

      /// <summary>
      /// Copy default values from a specified base nozzle type to this object
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <param name="nozzleType">the base nozzle type</param>
      /// <pre>
      /// Conditions:
      /// 1. nozzle type is not null
      /// 2. nozzle type is not a custom component nozzle
      /// </pre>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void CopyDefaults_Long(long nOid, long? nozzleType);

      /// <summary>
      /// Flag if this nozzle type is a custom component nozzle
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <returns><c>true</c> if this nozzle type is a custom component nozzle</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      bool IsCustom(int nOid);

      /// <summary>
      /// Flag if this nozzle type is a custom component nozzle
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <returns><c>true</c> if this nozzle type is a custom component nozzle</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      bool IsCustom_Long(long nOid);

      /// <summary>
      /// return a string representation of this object for use in the GUI
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <returns>the string representation of this object</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      string AlternateToString(int nOid);

      /// <summary>
      /// return a string representation of this object for use in the GUI
      /// </summary>
      /// <param name="nOid">the object id of this instance</param>
      /// <returns>the string representation of this object</returns>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      string AlternateToString_Long(long nOid);

      #endregion

      #region not exported

      /// <summary>
      /// Changes the Sort.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Sort_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Sort_Int(int nOid, int value);

      /// <summary>
      /// Changes the Sort.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Sort_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Sort_Int_Long(long nOid, int value);

      /// <summary>
      /// Changes the Sort.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Sort")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Sort(int nOid,
                    NozzleSort value);

      /// <summary>
      /// Changes the TypeRingColor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_TypeRingColor")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_TypeRingColor(int nOid, Color value);

      /// <summary>
      /// Changes the TypeRingColor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_TypeRingColor_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_TypeRingColor_Long(long nOid, Color value);

      /// <summary>
      /// Changes the SortRingColor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_SortRingColor")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_SortRingColor(int nOid, Color value);

      /// <summary>
      /// Changes the SortRingColor.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_SortRingColor_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_SortRingColor_Long(long nOid, Color value);

      /// <summary>
      /// Changes the Material.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Material_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Material_Int(int nOid, int value);

      /// <summary>
      /// Changes the Material.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Material_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Material_Int_Long(long nOid, int value);

      /// <summary>
      /// Changes the Material.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Material")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Material(int nOid,
                        NozzleMaterial value);

      /// <summary>
      /// Changes the Concave.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Concave")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Concave(int nOid, bool value);

      /// <summary>
      /// Changes the Concave.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Concave_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Concave_Long(long nOid, bool value);

      /// <summary>
      /// Changes the ConcaveDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ConcaveDiameter")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ConcaveDiameter(int nOid, double value);

      /// <summary>
      /// Changes the ConcaveDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ConcaveDiameter_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ConcaveDiameter_Long(long nOid, double value);

      /// <summary>
      /// Changes the ConcaveWidth.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ConcaveWidth")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ConcaveWidth(int nOid, double value);

      /// <summary>
      /// Changes the ConcaveWidth.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ConcaveWidth_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ConcaveWidth_Long(long nOid, double value);

      /// <summary>
      /// Changes the FlatDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_FlatDiameter")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_FlatDiameter(int nOid, double value);

      /// <summary>
      /// Changes the FlatDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_FlatDiameter_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_FlatDiameter_Long(long nOid, double value);

      /// <summary>
      /// Changes the VacuumCrossSection.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacuumCrossSection")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_VacuumCrossSection(int nOid, double value);

      /// <summary>
      /// Changes the VacuumCrossSection.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacuumCrossSection_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_VacuumCrossSection_Long(long nOid, double value);

      /// <summary>
      /// Changes the MCNumber.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MCNumber")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_MCNumber(int nOid, int value);

      /// <summary>
      /// Changes the MCNumber.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MCNumber_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MCNumber_Long(long nOid, int value);

      /// <summary>
      /// Changes the MaxVacOpen.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxVacOpen")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_MaxVacOpen(int nOid, int value);

      /// <summary>
      /// Changes the MaxVacOpen.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxVacOpen_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MaxVacOpen_Long(long nOid, int value);

      /// <summary>
      /// Changes the MinVacDiff.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MinVacDiff")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_MinVacDiff(int nOid, int value);

      /// <summary>
      /// Changes the MinVacDiff.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MinVacDiff_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MinVacDiff_Long(long nOid, int value);

      /// <summary>
      /// Changes the CubicVac.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CubicVac")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_CubicVac(int nOid, int value);

      /// <summary>
      /// Changes the CubicVac.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CubicVac_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_CubicVac_Long(long nOid, int value);

      /// <summary>
      /// Changes the NonCubicVac.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_NonCubicVac")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_NonCubicVac(int nOid, int value);

      /// <summary>
      /// Changes the NonCubicVac.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_NonCubicVac_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_NonCubicVac_Long(long nOid, int value);

      /// <summary>
      /// Changes the VacTolLeaky.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacTolLeaky")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_VacTolLeaky(int nOid, int value);

      /// <summary>
      /// Changes the VacTolLeaky.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacTolLeaky_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_VacTolLeaky_Long(long nOid, int value);

      /// <summary>
      /// Changes the VacTolDirty.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacTolDirty")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_VacTolDirty(int nOid, int value);

      /// <summary>
      /// Changes the VacTolDirty.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_VacTolDirty_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_VacTolDirty_Long(long nOid, int value);

      /// <summary>
      /// Declares this nozzle as Supports0201.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports0201")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Supports0201(int nOid, bool value);

      /// <summary>
      /// Declares this nozzle as Supports0201.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports0201_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Supports0201_Long(long nOid, bool value);
      
      /// <summary>
      /// Changes the nozzle type.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_BaseTypeID_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_BaseTypeID_Int(int nOid, int value);

      /// <summary>
      /// Changes the nozzle type.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_BaseTypeID_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_BaseTypeID_Int_Long(long nOid, int value);
      
      /// <summary>
      /// Changes the nozzle type.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_BaseTypeID")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_BaseTypeID(int nOid,
                          ResourceIDs value);

      /// <summary>
      /// Changes the MaxDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxDiameter")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_MaxDiameter(int nOid, double value);

      /// <summary>
      /// Changes the MaxDiameter.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_MaxDiameter_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MaxDiameter_Long(long nOid, double value);
	    
	    
      /// <summary>
      /// Changes the Height.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_RealHeight")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_RealHeight(int nOid, double value);

      /// <summary>
      /// Changes the Height.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_RealHeight_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_RealHeight_Long(long nOid, double value);

      /// <summary>
      /// Changes the CanHandleSmallForces.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CanHandleSmallForces")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_CanHandleSmallForces(int nOid, bool value);

      /// <summary>
      /// Changes the CanHandleSmallForces.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_CanHandleSmallForces_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_CanHandleSmallForces_Long(long nOid, bool value);

      /// <summary>
      /// Changes the IsLowForce.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_IsLowForce")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_IsLowForce(int nOid, bool value);

      /// <summary>
      /// Changes the IsLowForce.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_IsLowForce_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_IsLowForce_Long(long nOid, bool value);

      /// <summary>
      /// Changes the NozzleMeasureModeHeight.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_NozzleMeasureModeHeight_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_NozzleMeasureModeHeight_Int(int nOid, int value);

      /// <summary>
      /// Changes the NozzleMeasureModeHeight.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_NozzleMeasureModeHeight_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_NozzleMeasureModeHeight_Int_Long(long nOid, int value);

      /// <summary>
      /// Changes the NozzleMeasureModeHeight.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_NozzleMeasureModeHeight")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_NozzleMeasureModeHeight(int nOid, NozzleMeasureMode value);

      /// <summary>
      /// Changes the ForceContactlessPickup.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ForceContactlessPickup")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ForceContactlessPickup(int nOid, bool value);

      /// <summary>
      /// Changes the ForceContactlessPickup.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ForceContactlessPickup_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ForceContactlessPickup_Long(long nOid, bool value);

      /// <summary>
      /// Declares this nozzle as Supports01005.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports01005")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Supports01005(int nOid, bool value);

      /// <summary>
      /// Declares this nozzle as Supports01005.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports01005_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Supports01005_Long(long nOid, bool value);

      /// <summary>
      /// Changes the Mass.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Mass")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Mass(int nOid, double value);

      /// <summary>
      /// Changes the Mass.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Mass_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Mass_Long(long nOid, double value);

      /// <summary>
      /// Changes the ComponentAdhesionCoefficient.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ComponentAdhesionCoefficient")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ComponentAdhesionCoefficient(int nOid, double value);

      /// <summary>
      /// Changes the ComponentAdhesionCoefficient.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ComponentAdhesionCoefficient_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ComponentAdhesionCoefficient_Long(long nOid, double value);

      /// <summary>
      /// Changes the DpMomentOfInertia.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_DpMomentOfInertia")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_DpMomentOfInertia(int nOid, double value);

      /// <summary>
      /// Changes the DpMomentOfInertia.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_DpMomentOfInertia_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_DpMomentOfInertia_Long(long nOid, double value);

      /// <summary>
      /// Changes the RotationSymetryAxisAngle.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_RotationSymetryAxisAngle_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_RotationSymetryAxisAngle_Int(int nOid, int value);

      /// <summary>
      /// Changes the RotationSymetryAxisAngle.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_RotationSymetryAxisAngle_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_RotationSymetryAxisAngle_Int_Long(long nOid, int value);

      /// <summary>
      /// Changes the RotationSymetryAxisAngle.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_RotationSymetryAxisAngle")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_RotationSymetryAxisAngle(int nOid,
                                        RotationSymetryAxisAngle value);

      /// <summary>
      /// Changes the IdScan.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_IdScan")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_IdScan(int nOid, bool value);

      /// <summary>
      /// Changes the IdScan.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_IdScan_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_IdScan_Long(long nOid, bool value);

      /// <summary>
      /// Changes the ScanId.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ScanId")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ScanId(int nOid, int value);

      /// <summary>
      /// Changes the ScanId.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_ScanId_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ScanId_Long(long nOid, int value);

      /// <summary>
      /// Declares this nozzle as Supports03015.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports03015")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Supports03015(int nOid, bool value);

      /// <summary>
      /// Declares this nozzle as Supports03015.
      /// </summary>
      /// <param name="nOid">the node object id</param>
      /// <param name="value">the new value for the property</param>
      [OperationContract(Name = "set_Supports03015_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Supports03015_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes the HasAdvancedSettings.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_HasAdvancedSettings")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HasAdvancedSettings(int nOid, bool value);

	    /// <summary>
	    /// Changes the HasAdvancedSettings.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_HasAdvancedSettings_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_HasAdvancedSettings_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes the SoftTouch.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_SoftTouch")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SoftTouch(int nOid, bool value);

	    /// <summary>
	    /// Changes the SoftTouch.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_SoftTouch_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_SoftTouch_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes the AllowedMaximumForce.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_AllowedMaximumForce")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_AllowedMaximumForce(int nOid, double value);

	    /// <summary>
	    /// Changes the AllowedMaximumForce.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_AllowedMaximumForce_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_AllowedMaximumForce_Long(long nOid, double value);

	    /// <summary>
		/// Changes the HighForceNozzleInterfaceClamping.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="value">the new value for the property</param>
		[OperationContract(Name = "set_HighForceNozzleInterfaceClamping")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HighForceNozzleInterfaceClamping(int nOid, bool value);

	    /// <summary>
	    /// Changes the HighForceNozzleInterfaceClamping.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_HighForceNozzleInterfaceClamping_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_HighForceNozzleInterfaceClamping_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes the NozzleTipDist.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NozzleTipDIPF")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleTipDIPF(int nOid, int? value);

	    /// <summary>
	    /// Changes the NozzleTipDist.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NozzleTipDIPF_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_NozzleTipDIPF_Long(long nOid, long? value);

	    /// <summary>
	    /// Changes the VisionNozzleTipScanningRate.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_VisionNozzleTipScanningRate")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VisionNozzleTipScanningRate(int nOid, int value);

	    /// <summary>
	    /// Changes the VisionNozzleTipScanningRate.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_VisionNozzleTipScanningRate_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_VisionNozzleTipScanningRate_Long(long nOid, int value);

	    /// <summary>
	    /// Gets the IsCustomObject.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    [OperationContract(Name = "get_IsCustomObject")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsCustomObject(int nOid);

	    /// <summary>
	    /// Gets the IsCustomObject.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    [OperationContract(Name = "get_IsCustomObject_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    bool get_IsCustomObject_Long(long nOid);

	    /// <summary>
	    /// Gets the nozzle type of the base object.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object Id of the base object if IsCustomObject</returns>
	    [OperationContract(Name = "get_BaseResourceObjectId_Int")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_BaseResourceObjectId_Int(int nOid);

	    /// <summary>
	    /// Gets the nozzle type of the base object.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object Id of the base object if IsCustomObject</returns>
	    [OperationContract(Name = "get_BaseResourceObjectId_Int_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    int get_BaseResourceObjectId_Int_Long(long nOid);

	    /// <summary>
	    /// Gets the nozzle type of the base object.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the identifier of the object representing a resource</returns>
	    [OperationContract(Name = "get_BaseResourceObjectId")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ResourceIDs get_BaseResourceObjectId(int nOid);

	    /// <summary>
	    /// Gets the nozzle type of the base object.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the identifier of the object representing a resource</returns>
	    [OperationContract(Name = "get_BaseResourceObjectId_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		ResourceIDs get_BaseResourceObjectId_Long(long nOid);

	    /// <summary>
	    /// Gets the MCNumberList.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_MCNumberListNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_MCNumberListNi(int nOid);

	    /// <summary>
	    /// Gets the MCNumberList.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_MCNumberListNi_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    ArrayList get_MCNumberListNi_Long(long nOid);

	    /// <summary>
	    /// Gets the MCNumberList.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_MCNumberList")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_MCNumberList(int nOid);

	    /// <summary>
	    /// Gets the MCNumberList.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_MCNumberList_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    ArrayList get_MCNumberList_Long(long nOid);

	    /// <summary>
	    /// Gets the DefaultMCNumber.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_DefaultMCNumber")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_DefaultMCNumber(int nOid);

	    /// <summary>
	    /// Gets the DefaultMCNumber.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_DefaultMCNumber_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    int get_DefaultMCNumber_Long(long nOid);

	    /// <summary>
	    /// Changes the NominalHeight.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NominalHeight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NominalHeight(int nOid, double value);

	    /// <summary>
	    /// Changes the NominalHeight.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NominalHeight_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_NominalHeight_Long(long nOid, double value);

	    /// <summary>
	    /// Gets the IsHeavyGripper.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_IsHeavyGripper")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsHeavyGripper(int nOid);

	    /// <summary>
	    /// Gets the IsHeavyGripper.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <returns>the object</returns>
	    [OperationContract(Name = "get_IsHeavyGripper_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    bool get_IsHeavyGripper_Long(long nOid);

	    /// <summary>
	    /// Changes the NozzleMeasureModeVacuum.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NozzleMeasureModeVacuum_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleMeasureModeVacuum_Int(int nOid, int value);

	    /// <summary>
	    /// Changes the NozzleMeasureModeVacuum.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NozzleMeasureModeVacuum_Int_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_NozzleMeasureModeVacuum_Int_Long(long nOid, int value);

	    /// <summary>
	    /// Changes the NozzleMeasureModeVacuum.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_NozzleMeasureModeVacuum")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleMeasureModeVacuum(int nOid, NozzleMeasureMode value);

	    /// <summary>
	    /// Changes the RejectPossible.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_RejectPossible")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RejectPossible(int nOid, bool value);

	    /// <summary>
	    /// Changes the RejectPossible.
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new value for the property</param>
	    [OperationContract(Name = "set_RejectPossible_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_RejectPossible_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes a flag whether this custom component nozzle is a heavy-weight (high force) type
	    /// NOTE: this property can only be explicit declared once and does not take any effect once the CitizenNozzle property is set to a value not equal to InternalNozzle 
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new mechanical gripper flag</param>
	    [OperationContract(Name = "set_IsMechanicalGripper")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsMechanicalGripper(int nOid, bool value);

	    /// <summary>
	    /// Changes a flag whether this custom component nozzle is a heavy-weight (high force) type
	    /// NOTE: this property can only be explicit declared once and does not take any effect once the CitizenNozzle property is set to a value not equal to InternalNozzle 
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new mechanical gripper flag</param>
	    [OperationContract(Name = "set_IsMechanicalGripper_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_IsMechanicalGripper_Long(long nOid, bool value);

	    /// <summary>
	    /// Changes a flag whether this custom component nozzle should use 3D vision nozzle tip scanning
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new 3D vision nozzle tip scanning flag</param>
	    [OperationContract(Name = "set_VisionNozzleTipScanning")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VisionNozzleTipScanning(int nOid, bool value);

	    /// <summary>
	    /// Changes a flag whether this custom component nozzle should use 3D vision nozzle tip scanning
	    /// </summary>
	    /// <param name="nOid">the node object id</param>
	    /// <param name="value">the new 3D vision nozzle tip scanning flag</param>
	    [OperationContract(Name = "set_VisionNozzleTipScanning_Long")]
	    [FaultContract(typeof(SiplaceProInterfaceFault))]
	    void set_VisionNozzleTipScanning_Long(long nOid, bool value);

		/// <summary>
		/// Add an entry to the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		/// <param name="value1">value</param>
		/// <returns>the position</returns>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);

		/// <summary>
		/// Add an entry to the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		/// <param name="value1">value</param>
		/// <returns>the position</returns>
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);

		/// <summary>
		/// Add an entry to the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		/// <param name="value1">value</param>
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);

		/// <summary>
		/// Add an entry to the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		/// <param name="value1">value</param>
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);

		/// <summary>
		/// Remove an entry from the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);

		/// <summary>
		/// Remove an entry from the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="key1">key </param>
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);

		/// <summary>
		/// Clears the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);

		/// <summary>
		/// Clears the comments collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);
		
		/// <summary>
		/// Add an entry to the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="value">value</param>
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, int? value);

		/// <summary>
		/// Add an entry to the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="value">value</param>
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, long? value);

		/// <summary>
		/// Remove an entry from the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nIndex">index position to be removed</param>
		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);

		/// <summary>
		/// Remove an entry from the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nIndex">index position to be removed</param>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid, int nIndex);

		/// <summary>
		/// Clears the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

		/// <summary>
		/// Clears the external images or links collection.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);
		
		/// <summary>
		/// Swap entries of the external images or links collection in their positions.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nKey1">first position to be swapped</param>
		/// <param name="nKey2">second position to be swapped</param>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

		/// <summary>
		/// Swap entries of the external images or links collection in their positions.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nKey1">first position to be swapped</param>
		/// <param name="nKey2">second position to be swapped</param>
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
		
		/// <summary>
		/// Move an entry of the external images or links collection to a specific position.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nKeyFrom">position to be relocated</param>
		/// <param name="nKeyTo">new position after changing</param>
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid,
							   int nKeyFrom,
							   int nKeyTo);

		/// <summary>
		/// Move an entry of the external images or links collection to a specific position.
		/// </summary>
		/// <param name="nOid">the node object id</param>
		/// <param name="nKeyFrom">position to be relocated</param>
		/// <param name="nKeyTo">new position after changing</param>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid,
							   int nKeyFrom,
							   int nKeyTo);

      #endregion

      [OperationContract(Name="set_MaterialNumber_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_MaterialNumber_Long(long nOid, string value);
   }
}
