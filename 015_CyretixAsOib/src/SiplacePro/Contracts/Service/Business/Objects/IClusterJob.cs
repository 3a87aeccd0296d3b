namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Shared;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using CYRETIX.AS.OIB.UserManagement.Extensions.Contracts.Data;
    
    
    /// <summary>
    /// Represents the interface to a the element ClusterJob.
    /// </summary>
    /// <remarks>
    /// ClusterJob Description: A cluster must be defined for each cluster to be optimised. This contains further information about a cluster, such as setups that are not to reside on this cluster.
    /// </remarks>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterJob")]
    public interface IClusterJob : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region methods
        /// <summary>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via the path of its element definition.
        /// </summary>
        /// <remarks>
        /// Retrieves the ClusterJob with the specified path.
        /// The path is specified relative to the ClusterJob definition i.e. the part after the SiplacePro and without the ClusterJob itself.
        /// Invariant:
        /// Let C be an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/>, let P be its root path, then the following invariant holds
        /// C = Load(P);
        /// </remarks>
        /// <param name="strPathName">
        /// The path of the object to be loaded.
        /// It has to meet the following requirement:
        /// There are two types of path delimiters:
        /// one path delimiter is '/' (Linux) or '\\' (Windows)
        /// the other one is ';'
        /// if the path to the object has more than one element in their name there should only one
        /// path delimiter for e.g. 'element1;element2/object1' and not  'element1/element2/object1'.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="Load")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load(string strPathName);
        
        /// <summary>
        /// Loads an element via its path without initializing it..
        /// Arguments are
        /// strPathName: The object's path name.
        /// </summary>
        /// <remarks>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via the path of its element     
        /// definition.
        /// Retrieves the object with the specified path.
        /// The path is specified relative to the element definition,
        /// i.e. the part after the SiplacePro and without the element definition itself.
        /// Please note that NonInitializedLoad returns an object which is not initialized. This means
        /// that for deferred properties the data will not be available to the client. In addition to that
        /// it will not be possible to change the properties of the object. The service will silently
        /// ignore such changes.
        /// The NonInitilizedLoad is useful if an object shall be deleted because initilization requires some performance time.
        /// Please note that in addition to that the object will not be checked and expanded where the NonInitilizedLoad
        /// is useful in dynamic environments.
        /// Invariant:
        /// Let C be an element of type NamedObject, let P be its root path, then the following invariant holds
        /// C = NonInitializedLoad(P);
        /// </remarks>
        /// <param name="strPathName">
        /// The path of the object to be loaded.
        /// It has to meet the following requirement:
        /// There are two types of path delimiters:
        /// one path delimiter is '/' (Linux) or '\\' (Windows)
        /// the other one is ';'
        /// if the path to the object has more than one element in their name there should only one
        /// path delimiter for e.g. 'element1;element2/object1' and not  'element1/element2/object1'.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadNi")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi(string strPathName);
        
        /// <summary>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via its element id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to be loaded.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load(int nOid);
        
        /// <summary>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via its element id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to be loaded.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load_Long(long nOid);
        
        /// <summary>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via its path without initializing it.
        /// </summary>
        /// <remarks>
        /// Loads an element of type NonInitilizedClusterJobVia via its element id.
        /// Please note that the NonInitilizedLoad method returns an object which is not initialized. This means
        /// that for deferred properties the data will not be available to the client. In addition to that
        /// it will not be possible to change the properties of the object. The service will silently
        /// ignore such changes.
        /// The NonInitilizedLoad is useful if an object shall be deleted because initilization requires some performance time.
        /// Please note that in addition to that the object will not be checked and expanded where the NonInitilizedLoad
        /// is useful in dynamic environments.
        /// </remarks>
        /// <param name="nOid">
        /// The Oid of the object to be loaded.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi(int nOid);
        
        /// <summary>
        /// Loads an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via its path without initializing it.
        /// </summary>
        /// <remarks>
        /// Loads an element of type NonInitilizedClusterJobVia via its element id.
        /// Please note that the NonInitilizedLoad method returns an object which is not initialized. This means
        /// that for deferred properties the data will not be available to the client. In addition to that
        /// it will not be possible to change the properties of the object. The service will silently
        /// ignore such changes.
        /// The NonInitilizedLoad is useful if an object shall be deleted because initilization requires some performance time.
        /// Please note that in addition to that the object will not be checked and expanded where the NonInitilizedLoad
        /// is useful in dynamic environments.
        /// </remarks>
        /// <param name="nOid">
        /// The Oid of the object to be loaded.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi_Long(long nOid);
        
        /// <summary>
        /// Loads multiple elements of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> via their element id.
        /// </summary>
        /// <remarks>
        /// Loads multiple elements of type ClusterJob via their element id. The method with the name 
        /// LoadMultiple([list of ids]) loads the objects using the traceability. The complete object graph
        /// can be accessed using the created objects.
        /// the ClusterJob object graph where the Oids are given. The returned map contains the initialized objects.
        /// </remarks>
        /// <param name="idsOfObjects">
        /// The Oids of the objects to be loaded.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id.
        /// </summary>
        /// <remarks>
        /// Creates an element of type ClusterJob in the folder defined by the OID given.
        /// </remarks>
        /// <param name="nFolderId">
        /// The element id of the folder where the object is to be created.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id.
        /// </summary>
        /// <remarks>
        /// Creates an element of type ClusterJob in the folder defined by the OID given.
        /// </remarks>
        /// <param name="nFolderId">
        /// The element id of the folder where the object is to be created.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id. 
        /// Arguments are
        /// strName: The object's name.
        /// strUserText: The user text.
        /// </summary>
        /// <param name="nFolderId" type="System.Int32">
        /// The element id of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name of the new element
        /// </param>
        /// <param name="strUserText" type="System.String">
        /// The user text of the new element
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id. 
        /// Arguments are
        /// strName: The object's name.
        /// strUserText: The user text.
        /// </summary>
        /// <param name="nFolderId" type="System.Int64">
        /// The element id of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name of the new element
        /// </param>
        /// <param name="strUserText" type="System.String">
        /// The user text of the new element
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithNameUserText_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id. 
        /// Arguments are
        /// strName: The object's name.
        /// </summary>
        /// <param name="nFolderId" type="System.Int32">
        /// The element id of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name of the new element
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithName")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Create an element of type <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob"/> from the folder with the specified element id. 
        /// Arguments are
        /// strName: The object's name.
        /// </summary>
        /// <param name="nFolderId" type="System.Int64">
        /// The element id of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name of the new element
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithName_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id. The object should be uploaed via SetIdentity and then committed
        /// via <see cref="M:Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IAutomaticTransaction.PrepareAndConfirm"/>
        /// method to persist it on the server.
        /// </summary>
        /// <param name="nFolderId" type="System.Int32">
        /// The element id of the folder where the object is to be created.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id. The object should be uploaed via SetIdentity and then committed
        /// via <see cref="M:Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IAutomaticTransaction.PrepareAndConfirm"/>
        /// method to persist it on the server.
        /// </summary>
        /// <param name="nFolderId" type="System.Int64">
        /// The element id of the folder where the object is to be created.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id.
        /// The processing of the request is controlled by the arguments.
        /// This method is important to create objects with attributes where the constraints require to set them at the point of creation.
        /// </summary>
        /// <param name="nFolderId" type="System.Int32">
        /// The OID of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name.
        /// </param>
        /// <param name="strUserText" type="System.String">
        /// The user text.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id.
        /// The processing of the request is controlled by the arguments.
        /// This method is important to create objects with attributes where the constraints require to set them at the point of creation.
        /// </summary>
        /// <param name="nFolderId" type="System.Int64">
        /// The OID of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name.
        /// </param>
        /// <param name="strUserText" type="System.String">
        /// The user text.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id.
        /// The processing of the request is controlled by the arguments.
        /// This method is important to create objects with attributes where the constraints require to set them at the point of creation.
        /// </summary>
        /// <param name="nFolderId" type="System.Int32">
        /// The OID of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Creates an element of type ClusterJob via its element id.
        /// The processing of the request is controlled by the arguments.
        /// This method is important to create objects with attributes where the constraints require to set them at the point of creation.
        /// </summary>
        /// <param name="nFolderId" type="System.Int64">
        /// The OID of the folder where the object is to be created.
        /// </param>
        /// <param name="strName" type="System.String">
        /// The name.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithName_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Deletes the element represented by the given identity.
        /// </summary>
        /// <param name="identity">
        /// Identity of the element to be deleted.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="DeleteFromIdentity")]
        [Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Gets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// 
        /// Syntactic sugar: X.get_SetupRefNi() and X.get_SetupRef() are equivalent to the Core method X.get_SetupRef([noInit:true]), and to  X.get_SetupRef([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRefNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRefNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// 
        /// Syntactic sugar: X.get_SetupRefNi() and X.get_SetupRef() are equivalent to the Core method X.get_SetupRef([noInit:true]), and to  X.get_SetupRef([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRef(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Setup</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// 
        /// Syntactic sugar: X.set_SetupRefNi(cluster) and X.set_SetupRef(cluster) are equivalent to the Core method X.set_SetupRef([noInit:true], cluster), and to  X.set_SetupRef([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRef(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupRefRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRefRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Setup*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRefRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupRefRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// 
        /// Syntactic sugar: X.get_SetupRefNi() and X.get_SetupRef() are equivalent to the Core method X.get_SetupRef([noInit:true]), and to  X.get_SetupRef([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRefNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRefNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// 
        /// Syntactic sugar: X.get_SetupRefNi() and X.get_SetupRef() are equivalent to the Core method X.get_SetupRef([noInit:true]), and to  X.get_SetupRef([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRef_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRef_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Setup</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupRef_Long")]
        void set_SetupRef_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Setup&amp;*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupRefRef_Long")]
        void set_SetupRefRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Setup*</c> of property <c>SetupRef</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the setup to to be set-up/optimized.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupRefRef_Long")]
        long get_SetupRefRef_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>System.String</c> of property <c>OptimizerId</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Identification of the optimizer of the cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.String">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_OptimizerId")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizerId(int nOid, string value);
        
        /// <summary>
        /// Sets the value of type <c>System.String</c> of property <c>OptimizerId</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Identification of the optimizer of the cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.String">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_OptimizerId_Long")]
        void set_OptimizerId_Long(long nOid, string value);
        
        /// <summary>
        /// Sets the value of type <c>XMLClusterKeyData</c> of property <c>XMLClusterKeyData</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the XMLClusterKeyData containing the definition of this cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_XMLClusterKeyData")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_XMLClusterKeyData(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>XMLClusterKeyData</c> of property <c>XMLClusterKeyData</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the XMLClusterKeyData containing the definition of this cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_XMLClusterKeyData_Long")]
        void set_XMLClusterKeyData_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_JobFolderNi() and X.get_JobFolder() are equivalent to the Core method X.get_JobFolder([noInit:true]), and to  X.get_JobFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolderNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolderNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_JobFolderNi() and X.get_JobFolder() are equivalent to the Core method X.get_JobFolder([noInit:true]), and to  X.get_JobFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolder(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// 
        /// Syntactic sugar: X.set_JobFolderNi(cluster) and X.set_JobFolder(cluster) are equivalent to the Core method X.set_JobFolder([noInit:true], cluster), and to  X.set_JobFolder([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_JobFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobFolder(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_JobFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobFolderRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_JobFolderRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_JobFolderNi() and X.get_JobFolder() are equivalent to the Core method X.get_JobFolder([noInit:true]), and to  X.get_JobFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolderNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolderNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_JobFolderNi() and X.get_JobFolder() are equivalent to the Core method X.get_JobFolder([noInit:true]), and to  X.get_JobFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolder_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_JobFolder_Long")]
        void set_JobFolder_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_JobFolderRef_Long")]
        void set_JobFolderRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>JobFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the job folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_JobFolderRef_Long")]
        long get_JobFolderRef_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_RecipeFolderNi() and X.get_RecipeFolder() are equivalent to the Core method X.get_RecipeFolder([noInit:true]), and to  X.get_RecipeFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolderNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolderNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_RecipeFolderNi() and X.get_RecipeFolder() are equivalent to the Core method X.get_RecipeFolder([noInit:true]), and to  X.get_RecipeFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolder(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// 
        /// Syntactic sugar: X.set_RecipeFolderNi(cluster) and X.set_RecipeFolder(cluster) are equivalent to the Core method X.set_RecipeFolder([noInit:true], cluster), and to  X.set_RecipeFolder([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RecipeFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeFolder(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RecipeFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeFolderRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RecipeFolderRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_RecipeFolderNi() and X.get_RecipeFolder() are equivalent to the Core method X.get_RecipeFolder([noInit:true]), and to  X.get_RecipeFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolderNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolderNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// 
        /// Syntactic sugar: X.get_RecipeFolderNi() and X.get_RecipeFolder() are equivalent to the Core method X.get_RecipeFolder([noInit:true]), and to  X.get_RecipeFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolder_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RecipeFolder_Long")]
        void set_RecipeFolder_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RecipeFolderRef_Long")]
        void set_RecipeFolderRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>RecipeFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the recipe folder middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RecipeFolderRef_Long")]
        long get_RecipeFolderRef_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the setup middleware folder.
        /// 
        /// Syntactic sugar: X.get_SetupFolderNi() and X.get_SetupFolder() are equivalent to the Core method X.get_SetupFolder([noInit:true]), and to  X.get_SetupFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolderNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolderNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the setup middleware folder.
        /// 
        /// Syntactic sugar: X.get_SetupFolderNi() and X.get_SetupFolder() are equivalent to the Core method X.get_SetupFolder([noInit:true]), and to  X.get_SetupFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolder(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the setup middleware folder.
        /// 
        /// Syntactic sugar: X.set_SetupFolderNi(cluster) and X.set_SetupFolder(cluster) are equivalent to the Core method X.set_SetupFolder([noInit:true], cluster), and to  X.set_SetupFolder([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupFolder(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupFolderRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the setup middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupFolderRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the setup middleware folder.
        /// 
        /// Syntactic sugar: X.get_SetupFolderNi() and X.get_SetupFolder() are equivalent to the Core method X.get_SetupFolder([noInit:true]), and to  X.get_SetupFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolderNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolderNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the setup middleware folder.
        /// 
        /// Syntactic sugar: X.get_SetupFolderNi() and X.get_SetupFolder() are equivalent to the Core method X.get_SetupFolder([noInit:true]), and to  X.get_SetupFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolder_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the setup middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupFolder_Long")]
        void set_SetupFolder_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SetupFolderRef_Long")]
        void set_SetupFolderRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>SetupFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the setup middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SetupFolderRef_Long")]
        long get_SetupFolderRef_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the tables middleware folder.
        /// 
        /// Syntactic sugar: X.get_TableFolderNi() and X.get_TableFolder() are equivalent to the Core method X.get_TableFolder([noInit:true]), and to  X.get_TableFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolderNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolderNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the tables middleware folder.
        /// 
        /// Syntactic sugar: X.get_TableFolderNi() and X.get_TableFolder() are equivalent to the Core method X.get_TableFolder([noInit:true]), and to  X.get_TableFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolder(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the tables middleware folder.
        /// 
        /// Syntactic sugar: X.set_TableFolderNi(cluster) and X.set_TableFolder(cluster) are equivalent to the Core method X.set_TableFolder([noInit:true], cluster), and to  X.set_TableFolder([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TableFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableFolder(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TableFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableFolderRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the tables middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolderRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableFolderRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Typed reference to the tables middleware folder.
        /// 
        /// Syntactic sugar: X.get_TableFolderNi() and X.get_TableFolder() are equivalent to the Core method X.get_TableFolder([noInit:true]), and to  X.get_TableFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolderNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolderNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Typed reference to the tables middleware folder.
        /// 
        /// Syntactic sugar: X.get_TableFolderNi() and X.get_TableFolder() are equivalent to the Core method X.get_TableFolder([noInit:true]), and to  X.get_TableFolder([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolder_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolder_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Folder</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Typed reference to the tables middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TableFolder_Long")]
        void set_TableFolder_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Folder&amp;*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_TableFolderRef_Long")]
        void set_TableFolderRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Folder*</c> of property <c>TableFolder</c> via its element id and the element id of the next element on the path.
        /// 
        /// Typed reference to the tables middleware folder.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TableFolderRef_Long")]
        long get_TableFolderRef_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// 
        /// Syntactic sugar: X.get_InventoryNi() and X.get_Inventory() are equivalent to the Core method X.get_Inventory([noInit:true]), and to  X.get_Inventory([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InventoryNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// 
        /// Syntactic sugar: X.get_InventoryNi() and X.get_Inventory() are equivalent to the Core method X.get_Inventory([noInit:true]), and to  X.get_Inventory([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Inventory")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>Inventory</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// 
        /// Syntactic sugar: X.set_InventoryNi(cluster) and X.set_Inventory(cluster) are equivalent to the Core method X.set_Inventory([noInit:true], cluster), and to  X.set_Inventory([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Inventory")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inventory(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_InventoryRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InventoryRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InventoryRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InventoryRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// 
        /// Syntactic sugar: X.get_InventoryNi() and X.get_Inventory() are equivalent to the Core method X.get_Inventory([noInit:true]), and to  X.get_Inventory([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InventoryNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// 
        /// Syntactic sugar: X.get_InventoryNi() and X.get_Inventory() are equivalent to the Core method X.get_Inventory([noInit:true]), and to  X.get_Inventory([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Inventory_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>Inventory</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Inventory_Long")]
        void set_Inventory_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>Inventory&amp;*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_InventoryRef_Long")]
        void set_InventoryRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>Inventory*</c> of property <c>Inventory</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the ready-made inventory to be loaded.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InventoryRef_Long")]
        long get_InventoryRef_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// 
        /// Syntactic sugar: X.get_RestrictionNi() and X.get_Restriction() are equivalent to the Core method X.get_Restriction([noInit:true]), and to  X.get_Restriction([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RestrictionNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_RestrictionNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// 
        /// Syntactic sugar: X.get_RestrictionNi() and X.get_Restriction() are equivalent to the Core method X.get_Restriction([noInit:true]), and to  X.get_Restriction([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Restriction")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_Restriction(int nOid);
        
        /// <summary>
        /// Sets the value of type <c>OptRestrictions</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// 
        /// Syntactic sugar: X.set_RestrictionNi(cluster) and X.set_Restriction(cluster) are equivalent to the Core method X.set_Restriction([noInit:true], cluster), and to  X.set_Restriction([noInit:false], cluster) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Restriction")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Restriction(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Sets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int32}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RestrictionRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RestrictionRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// 
        /// Syntactic sugar: X.get_RestrictionNi() and X.get_Restriction() are equivalent to the Core method X.get_Restriction([noInit:true]), and to  X.get_Restriction([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RestrictionNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_RestrictionNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// 
        /// Syntactic sugar: X.get_RestrictionNi() and X.get_Restriction() are equivalent to the Core method X.get_Restriction([noInit:true]), and to  X.get_Restriction([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Restriction_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_Restriction_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>OptRestrictions</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Restriction_Long")]
        void set_Restriction_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the value of type <c>OptRestrictions&amp;*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path. 
        /// Arguments are
        /// nCouplerOid: The reference coupler object id.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="nCouplerOid" type="System.Nullable{System.Int64}">
        /// The OID of the referenced object.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_RestrictionRef_Long")]
        void set_RestrictionRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the value of type <c>OptRestrictions*</c> of property <c>Restriction</c> via its element id and the element id of the next element on the path.
        /// 
        /// Reference to the OptRestriction over the cluster.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_RestrictionRef_Long")]
        long get_RestrictionRef_Long(long nOid);
        
        /// <summary>
        /// Sets the value of type <c>SplitTable&amp;h_Mode</c> of property <c>SplitTableModeSetting</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Defines how to apply SplitTableModeSetting definition in the cluster optimization.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Int32">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SplitTableModeSetting_Int")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        /// <summary>
        /// Sets the value of type <c>SplitTable&amp;h_Mode</c> of property <c>SplitTableModeSetting</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Defines how to apply SplitTableModeSetting definition in the cluster optimization.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="System.Int32">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SplitTableModeSetting_Int_Long")]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Sets the value of type <c>SplitTable&amp;h_Mode</c> of property <c>SplitTableModeSetting</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object.
        /// 
        /// Defines how to apply SplitTableModeSetting definition in the cluster optimization.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to set the property value of.
        /// </param>
        /// <param name="value" type="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode">
        /// Sets the value of .
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_SplitTableModeSetting")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode value);
        
        /// <summary>
        /// Gets the value of type <c>Line&amp;*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// The Line in which this cluster should be placed.
        /// 
        /// Syntactic sugar: X.get_InitialLineNi() and X.get_InitialLine() are equivalent to the Core method X.get_InitialLine([noInit:true]), and to  X.get_InitialLine([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLineNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Line&amp;*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// The Line in which this cluster should be placed.
        /// 
        /// Syntactic sugar: X.get_InitialLineNi() and X.get_InitialLine() are equivalent to the Core method X.get_InitialLine([noInit:true]), and to  X.get_InitialLine([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLine")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Line*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// The Line in which this cluster should be placed.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLineRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InitialLineRef(int nOid);
        
        /// <summary>
        /// Gets the value of type <c>Line&amp;*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// This method does not initialize the attributes of the object returned.
        /// 
        /// If there is no object referenced null is returned.
        /// 
        /// The Line in which this cluster should be placed.
        /// 
        /// Syntactic sugar: X.get_InitialLineNi() and X.get_InitialLine() are equivalent to the Core method X.get_InitialLine([noInit:true]), and to  X.get_InitialLine([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLineNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Line&amp;*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// If there is no object referenced, null is returned.
        /// 
        /// The Line in which this cluster should be placed.
        /// 
        /// Syntactic sugar: X.get_InitialLineNi() and X.get_InitialLine() are equivalent to the Core method X.get_InitialLine([noInit:true]), and to  X.get_InitialLine([noInit:false]) respectively.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLine_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine_Long(long nOid);
        
        /// <summary>
        /// Gets the value of type <c>Line*</c> of property <c>InitialLine</c> via its element id and the element id of the next element on the path.
        /// 
        /// The Line in which this cluster should be placed.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_InitialLineRef_Long")]
        long get_InitialLineRef_Long(long nOid);
        
        /// <summary>
        /// Adds a value of type <c>Job</c> to the position identified via its element id and the element id of the next element on the path.
        /// 
        /// This method creates a new empty object having the OID value as value.
        /// 
        /// A summing array containing jobs which are to be loaded simultaneously during the cluster optimization to determine different setups
        /// on each line of a module (for configuration see preconditions)).
        /// Adds the element to the current array position identified by CurrPos.
        /// There are two cases:
        /// 
        /// a) InsAfter: In this case the element will be sorted in after the current position i.e. there will be another insert operation
        /// at CurrPos+1.
        /// 
        /// b) InsBefore: In this case the object will be directly set at the current position.
        /// 
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// The Oid of the object to be added.
        /// </param>
        /// <returns type="System.Int32">
        /// The index of the added element.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsAdd2")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int JobsAdd2(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Adds a value of type <c>Job</c> to the position identified via its element id and the element id of the next element on the path.
        /// 
        /// This method creates a new empty object having the OID value as value.
        /// 
        /// A summing array containing jobs which are to be loaded simultaneously during the cluster optimization to determine different setups
        /// on each line of a module (for configuration see preconditions)).
        /// Adds the element to the current array position identified by CurrPos.
        /// There are two cases:
        /// 
        /// a) InsAfter: In this case the element will be sorted in after the current position i.e. there will be another insert operation
        /// at CurrPos+1.
        /// 
        /// b) InsBefore: In this case the object will be directly set at the current position.
        /// 
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// The Oid of the object to be added.
        /// </param>
        /// <returns type="System.Int64">
        /// The index of the added element.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsAdd2_Long")]
        long JobsAdd2_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Adds a value of type <c>Job</c> to the position identified via its element id and the element id of the next element on the path.
        /// 
        /// This method creates a new empty object having the OID value as value.
        /// 
        /// A summing array containing jobs which are to be loaded simultaneously during the cluster optimization to determine different setups
        /// on each line of a module (for configuration see preconditions)).
        /// Adds the element to the current array position identified by CurrPos.
        /// There are two cases:
        /// 
        /// a) InsAfter: In this case the element will be sorted in after the current position i.e. there will be another insert operation
        /// at CurrPos+1.
        /// 
        /// b) InsBefore: In this case the object will be directly set at the current position.
        /// 
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nIndex" type="System.Int32">
        /// The index of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsClear(int nOid);
        
        /// <summary>
        /// Swaps the elements of the entries identified by key1nKey1 and key2nKey2.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKey1" type="System.Int32">
        /// The first index to identify the entry.
        /// </param>
        /// <param name="nKey2" type="System.Int32">
        /// The second index to identify the entry.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsSwap")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Move an entry from  position KeyFrom to TypedKeyTo.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKeyFrom" type="System.Int32">
        /// The first index to identify the to be moved the entry.
        /// </param>
        /// <param name="nKeyTo" type="System.Int32">
        /// The target index to which the entry have to be moved.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsMove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Adds a value of type <c>Job</c> to the position identified via its element id and the element id of the next element on the path.
        /// 
        /// This method creates a new empty object having the OID value as value.
        /// 
        /// A summing array containing jobs which are to be loaded simultaneously during the cluster optimization to determine different setups
        /// on each line of a module (for configuration see preconditions)).
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsAdd_Long")]
        void JobsAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nIndex" type="System.Int32">
        /// The index of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsRemove_Long")]
        void JobsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsClear_Long")]
        void JobsClear_Long(long nOid);
        
        /// <summary>
        /// Swaps the elements of the entries identified by key1nKey1 and key2nKey2.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKey1" type="System.Int32">
        /// The first index to identify the entry.
        /// </param>
        /// <param name="nKey2" type="System.Int32">
        /// The second index to identify the entry.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsSwap_Long")]
        void JobsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Move an entry from  position KeyFrom to TypedKeyTo.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKeyFrom" type="System.Int32">
        /// The first index to identify the to be moved the entry.
        /// </param>
        /// <param name="nKeyTo" type="System.Int32">
        /// The target index to which the entry have to be moved.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="JobsMove_Long")]
        void JobsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Nullable{System.Int32}">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int32}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsAdd(int nOid, Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Remove the element located at key1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Nullable{System.Int32}">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsRemove(int nOid, Nullable<int> key1);
        
        /// <summary>
        /// Clear the map.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsClear(int nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Nullable{System.Int64}">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int64}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsAdd_Long")]
        void CompMaxSetupCountsAdd_Long(long nOid, Nullable<long> key1, Nullable<long> value1);
        
        /// <summary>
        /// Remove the element located at key1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Nullable{System.Int64}">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsRemove_Long")]
        void CompMaxSetupCountsRemove_Long(long nOid, Nullable<long> key1);
        
        /// <summary>
        /// Clear the map. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CompMaxSetupCountsClear_Long")]
        void CompMaxSetupCountsClear_Long(long nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int32}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsAdd(int nOid, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Remove the element located at key1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsRemove(int nOid, string key1);
        
        /// <summary>
        /// Clear the map.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsClear(int nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int64}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsAdd_Long")]
        void XMLClusterParamsAdd_Long(long nOid, string key1, Nullable<long> value1);
        
        /// <summary>
        /// Remove the element located at key1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsRemove_Long")]
        void XMLClusterParamsRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clear the map. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="XMLClusterParamsClear_Long")]
        void XMLClusterParamsClear_Long(long nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int32}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesAdd(int nOid, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Remove the element located at key1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesRemove(int nOid, string key1);
        
        /// <summary>
        /// Clear the map.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesClear(int nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int64}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesAdd_Long")]
        void ClusterRecipesAdd_Long(long nOid, string key1, Nullable<long> value1);
        
        /// <summary>
        /// Remove the element located at key1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesRemove_Long")]
        void ClusterRecipesRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clear the map. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ClusterRecipesClear_Long")]
        void ClusterRecipesClear_Long(long nOid);
        
        /// <summary>
        /// Adds an entry at the end of the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Removes an entry from the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// The Oid of the object to be removed.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersRemove(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Clears the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersClear(int nOid);
        
        /// <summary>
        /// Adds an entry at the end of the array. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersAdd_Long")]
        void RecipesInAllClustersAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes an entry from the array. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// The Oid of the object to be removed.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersRemove_Long")]
        void RecipesInAllClustersRemove_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Clears the array. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInAllClustersClear_Long")]
        void RecipesInAllClustersClear_Long(long nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int32}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveAdd(int nOid, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Remove the element located at key1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveRemove(int nOid, string key1);
        
        /// <summary>
        /// Clear the map.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveClear(int nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int64}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveAdd_Long")]
        void RecipesInclusiveAdd_Long(long nOid, string key1, Nullable<long> value1);
        
        /// <summary>
        /// Remove the element located at key1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveRemove_Long")]
        void RecipesInclusiveRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clear the map. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesInclusiveClear_Long")]
        void RecipesInclusiveClear_Long(long nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int32}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveAdd(int nOid, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Remove the element located at key1.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveRemove(int nOid, string key1);
        
        /// <summary>
        /// Clear the map.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveClear(int nOid);
        
        /// <summary>
        /// Add an element to the Map with the specified key1 and value1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The first key used to determine the value1
        /// </param>
        /// <param name="value1" type="System.Nullable{System.Int64}">
        /// The target value which is accessed using the given key1
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveAdd_Long")]
        void RecipesExclusiveAdd_Long(long nOid, string key1, Nullable<long> value1);
        
        /// <summary>
        /// Remove the element located at key1. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.String">
        /// The key identifying the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveRemove_Long")]
        void RecipesExclusiveRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clear the map. (overloaded with Long as return and/or argument type)
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="RecipesExclusiveClear_Long")]
        void RecipesExclusiveClear_Long(long nOid);
        
        /// <summary>
        /// Adds a value to the position identified via its element id and the element id of the next element on the path.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position where the value is to be set.
        /// </param>
        /// <param name="value1" type="System.String">
        /// The value to be set.
        /// </param>
        /// <returns type="System.Int32">
        /// the index of the added element.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd2")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// Adds a value to the position identified via its element id and the element id of the next element on the path.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position where the value is to be set.
        /// </param>
        /// <param name="value1" type="System.String">
        /// The value to be set.
        /// </param>
        /// <returns type="System.Int64">
        /// the index of the added element.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd2_Long")]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Adds a value to the position identified via its element id and the element id of the next element on the path.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position where the value is to be set.
        /// </param>
        /// <param name="value1" type="System.String">
        /// The value to be set.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Adds a value to the position identified via its element id and the element id of the next element on the path.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position where the value is to be set.
        /// </param>
        /// <param name="value1" type="System.String">
        /// The value to be set.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd_Long")]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="key1" type="System.Int32">
        /// The position of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsRemove_Long")]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsClear_Long")]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// Adds an entry at the end of the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int32}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nIndex" type="System.Int32">
        /// The index of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Swaps the elements of the entries identified by key1nKey1 and key2nKey2.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKey1" type="System.Int32">
        /// The first index to identify the entry.
        /// </param>
        /// <param name="nKey2" type="System.Int32">
        /// The second index to identify the entry.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksSwap")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Move an entry from  position KeyFrom to TypedKeyTo.
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKeyFrom" type="System.Int32">
        /// The first index to identify the to be moved the entry.
        /// </param>
        /// <param name="nKeyTo" type="System.Int32">
        /// The target index to which the entry have to be moved.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksMove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Adds an entry at the end of the array.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="value" type="System.Nullable{System.Int64}">
        /// The Oid of the object to be added.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksAdd_Long")]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes the element at the position having the specified nIndex.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nIndex" type="System.Int32">
        /// The index of the entry to be removed
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksRemove_Long")]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Clears all entries in the array.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksClear_Long")]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Swaps the elements of the entries identified by key1nKey1 and key2nKey2.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKey1" type="System.Int32">
        /// The first index to identify the entry.
        /// </param>
        /// <param name="nKey2" type="System.Int32">
        /// The second index to identify the entry.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksSwap_Long")]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Move an entry from  position KeyFrom to TypedKeyTo.
        /// </summary>
        /// <param name="nOid" type="System.Int64">
        /// The Oid of the object to get the property value of.
        /// </param>
        /// <param name="nKeyFrom" type="System.Int32">
        /// The first index to identify the to be moved the entry.
        /// </param>
        /// <param name="nKeyTo" type="System.Int32">
        /// The target index to which the entry have to be moved.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksMove_Long")]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Get a <code>NamedObjectBase</code> by <code>Oid</code> without target initialisation.
        /// To specialize the return type to the real type the object will downcast to <code>NamedObjectBase</code>.
        /// The expected return type is <code>Folder|Jobs|Table|Inventory|Setup|Cluster</code>
        /// </summary>
        /// <param name="nOid" type="System.Int32">
        /// The object to be returned.
        /// </param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_AsNamedObjectBase")]
        [Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
        
        /// <summary>
        /// Returns a <code>NamedObjectBase</code> by <code>Oid</code> without an init of the target attributes.
        /// To specialize the return type to the real type the object will downcast to <code>NamedObjectBase</code>.
        /// The expected return type is <code>Folder|Jobs|Table|Inventory|Setup|Cluster</code>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_AsNamedObjectBaseNi")]
        [Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        #endregion methods
    }
}
