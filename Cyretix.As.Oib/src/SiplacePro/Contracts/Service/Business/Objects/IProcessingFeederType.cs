namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.ServiceModel.Description;

    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    #region IProcessingFeederType
    /// <summary>
    /// Interface of the processing feeder type business object.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessingFeederType")]
    public interface IProcessingFeederType : IChannelPing
    {
        #region Business Object Creation

        /// <summary>
        /// Creates an object reference of the object with the given name.
        /// Use the combination of measurement system and the name is used to identify the object (the other
        /// properties form or part of the technology of the object).
        /// </summary>
        /// <param name="strPathName">name and path of the object. For example: "UserModuleTemplates\\SIMTemplate"
        ///     will return a reference to the object ProcessingFeederType with the name "SIMTemplate" located in metric folder
        ///     "UserModuleTemplates".
        /// </param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "Load")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProcessingFeederType Load(string strPathName);

        /// <summary>
        /// Creates an object reference of the object with the given name. The object is neither initialized
        /// nor locked.
        /// </summary>
        /// <param name="strPathName">name and path of the object. For example: "UserModuleTemplates\\SIMTemplate"
        ///     will return a reference to the object ProcessingFeederType with the name "SIMTemplate" located in metric folder
        ///     "UserModuleTemplates".
        /// </param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProcessingFeederType LoadNi(string strPathName);

        /// <overloads>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is initialized but not locked.
        /// </overloads>
        /// <summary>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is initialized but not locked.
        /// </summary>
        /// <param name="nOid">OID of the object to be loaded</param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ProcessingFeederType Load(Int32 nOid);

        /// <overloads>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is initialized but not locked.
        /// </overloads>
        /// <summary>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is initialized but not locked.
        /// </summary>
        /// <param name="nOid">OID of the object to be loaded</param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProcessingFeederType Load_Long(Int64 nOid);

        /// <overloads>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is neither initialized nor locked.
        /// </overloads>
        /// <summary>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is neither initialized nor locked.
        /// </summary>
        /// <param name="nOid">OID of the object to be loaded</param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ProcessingFeederType LoadNi(Int32 nOid);

        /// <overloads>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is neither initialized nor locked.
        /// </overloads>
        /// <summary>
        /// Retrieve an object based on its <paramref name="nOid" />. The object is neither initialized nor locked.
        /// </summary>
        /// <param name="nOid">OID of the object to be loaded</param>
        /// <returns>The object data</returns>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProcessingFeederType LoadNi_Long(Int64 nOid);

        /// <summary>
        /// 	Loads a list of <paramref name="idsOfObjects" />.<br /></br>
        /// 	A Dictionary is returned containing the bos corresponding to the oids. <b>If a object cannot be found then the
        /// bo is simply skipped in the dictionary</b>.
        /// </summary>
        /// <param name="idsOfObjects">List of all OIDs to be retrieved.</param>
        /// <returns>
        /// 	A Dictionary containing the business object with the corresponding OIDs as key. If a object cannot be found then the
        /// 	bo is simply skipped in the dictionary.
        /// </returns>
        [OperationContract( Name = "LoadMultiple" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        Dictionary<long, ProcessingFeederType> LoadMultiple(List<long> idsOfObjects);

        #endregion

        #region Extended Definitions
        /// <overloads>
        /// /// Returns the size parellel to the feeding direction. 
        /// </overloads>
        /// <summary>
        /// /// Returns the size parellel to the feeding direction. 
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the feeder size</param>
        /// <param name="pdY">Y component of the feeder size</param>
        /// <param name="pdZ">Z component of the feeder size</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(Int32 nOid, out Double pdX, out Double pdY, out Double pdZ);

        /// <overloads>
        /// /// Returns the size parellel to the feeding direction. 
        /// </overloads>
        /// <summary>
        /// /// Returns the size parellel to the feeding direction. 
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the feeder size</param>
        /// <param name="pdY">Y component of the feeder size</param>
        /// <param name="pdZ">Z component of the feeder size</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void GetSize_Long(Int64 nOid, out Double pdX, out Double pdY, out Double pdZ);

        /// <overloads>
        /// Sets the size parellel to the feeding direction.
        /// </overloads>
        /// <summary>
        /// Sets the size parellel to the feeding direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the feeder size</param>
        /// <param name="dY">Y component of the feeder size</param>
        /// <param name="dZ">Z component of the feeder size</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(Int32 nOid, Double dX, Double dY, Double dZ);

        /// <overloads>
        /// Sets the size parellel to the feeding direction.
        /// </overloads>
        /// <summary>
        /// Sets the size parellel to the feeding direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the feeder size</param>
        /// <param name="dY">Y component of the feeder size</param>
        /// <param name="dZ">Z component of the feeder size</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void SetSize_Long(Int64 nOid, Double dX, Double dY, Double dZ);

        /// <overloads>
        /// Gets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </overloads>
        /// <summary>
        /// Gets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the offset in the X/Y plane</param>
        /// <param name="pdY">Y component of the offset in the X/Y plane</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetHole1Hole2(Int32 nOid, out Double pdX, out Double pdY);

        /// <overloads>
        /// Gets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </overloads>
        /// <summary>
        /// Gets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the offset in the X/Y plane</param>
        /// <param name="pdY">Y component of the offset in the X/Y plane</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void GetOffsetHole1Hole2_Long(Int64 nOid, out Double pdX, out Double pdY);

        /// <overloads>
        /// Sets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </overloads>
        /// <summary>
        /// Sets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the offset in the X/Y plane</param>
        /// <param name="dY">Y component of the offset in the X/Y plane</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetHole1Hole2(Int32 nOid, Double dX, Double dY);

        /// <overloads>
        /// Sets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </overloads>
        /// <summary>
        /// Sets the offset of hole 2 to hole 1.<br></br>
        /// This offset is the distance between hole 2 and hole 1.<br></br>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the offset in the X/Y plane</param>
        /// <param name="dY">Y component of the offset in the X/Y plane</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void SetOffsetHole1Hole2_Long(Int64 nOid, Double dX, Double dY);

        /// <overloads>
        /// Gets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </overloads>
        /// <summary>
        /// Gets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the offset in the X/Y plane</param>
        /// <param name="pdY">Y component of the offset in the X/Y plane</param>
        /// <param name="pdZ">Z component of the offset</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(Int32 nOid, out Double pdX, out Double pdY, out Double pdZ);

        /// <overloads>
        /// Gets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </overloads>
        /// <summary>
        /// Gets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="pdX">X component of the offset in the X/Y plane</param>
        /// <param name="pdY">Y component of the offset in the X/Y plane</param>
        /// <param name="pdZ">Z component of the offset</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void GetOffsetZeroPoint_Long(Int64 nOid, out Double pdX, out Double pdY, out Double pdZ);

        /// <overloads>
        /// Sets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </overloads>
        /// <summary>
        /// Sets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the offset in the X/Y plane</param>
        /// <param name="dY">Y component of the offset in the X/Y plane</param>
        /// <param name="dZ">Z component of the offset</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(Int32 nOid, Double dX, Double dY, Double dZ);

        /// <overloads>
        /// Sets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </overloads>
        /// <summary>
        /// Sets the offset to be used from the default zero point to the feeders zero point.<br></br>
        /// This offset is absolute, e. g. the offset is the same independent if the feeder is approached
        /// at hole 2 or at hole 1.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dX">X component of the offset in the X/Y plane</param>
        /// <param name="dY">Y component of the offset in the X/Y plane</param>
        /// <param name="dZ">Z component of the offset</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void SetOffsetZeroPoint_Long(Int64 nOid, Double dX, Double dY, Double dZ);

        /// <overloads>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </overloads>
        /// <summary>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dDistLeft">left distance of the pin</param>
        /// <param name="dDistRight">right distance of the pin</param>
        /// <param name="pnHole">FeederHoleNumber to be used</param>
        /// <returns>result</returns>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool FitPinToHole(Int32 nOid, Double dDistLeft, Double dDistRight, out FeederHoleNumber pnHole);

        /// <overloads>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </overloads>
        /// <summary>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dDistLeft">left distance of the pin</param>
        /// <param name="dDistRight">right distance of the pin</param>
        /// <param name="pnHole">FeederHoleNumber to be used</param>
        /// <returns>result</returns>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool FitPinToHole_Int(Int32 nOid, Double dDistLeft, Double dDistRight, out Int32 pnHole);

        /// <overloads>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </overloads>
        /// <summary>
        /// Retrieves the id of the hole used for the pin distance, which has that smallest distance for the pin.<br></br>
        /// It needs the distance of the pin from the beginning of the feeding tray.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="dDistLeft">left distance of the pin</param>
        /// <param name="dDistRight">right distance of the pin</param>
        /// <param name="pnHole">FeederHoleNumber to be used</param>
        /// <returns>result</returns>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        bool FitPinToHole_Int_Long(Int64 nOid, Double dDistLeft, Double dDistRight, out Int32 pnHole);

        /// <overloads>
        /// Allows to determine if the object is a standard object or if its a custom-modified one.<br></br>
        /// <para>Moreover, this method can be used to identify the standard object which has been overridden-in.<br></br>
        /// If the returned object ID can be resolved to a different object type than the "pure" type of this object (e.g. a
        /// type defined by a client), the object has been modified in-place. In all other cases, the returned Object ID
        /// refers to a standard component type, which has been adapted to create the custom component type in question.</para><br></br>
        /// <para><b>This is an extended definition</b></para>
        /// </overloads>
        /// <summary>
        /// Allows to determine if the object is a standard object or if its a custom-modified one.<br></br>
        /// <para>Moreover, this method can be used to identify the standard object which has been overridden-in.<br></br>
        /// If the returned object ID can be resolved to a different object type than the "pure" type of this object (e.g. a
        /// type defined by a client), the object has been modified in-place. In all other cases, the returned Object ID
        /// refers to a standard component type, which has been adapted to create the custom component type in question.</para><br></br>
        /// <para><b>This is an extended definition</b></para>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>True if the object is a custom-modified object</returns>
        [OperationContract( Name = "get_IsCustomObject" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCustomObject(Int32 nOid);

        /// <overloads>
        /// Allows to determine if the object is a standard object or if its a custom-modified one.<br></br>
        /// <para>Moreover, this method can be used to identify the standard object which has been overridden-in.<br></br>
        /// If the returned object ID can be resolved to a different object type than the "pure" type of this object (e.g. a
        /// type defined by a client), the object has been modified in-place. In all other cases, the returned Object ID
        /// refers to a standard component type, which has been adapted to create the custom component type in question.</para><br></br>
        /// <para><b>This is an extended definition</b></para>
        /// </overloads>
        /// <summary>
        /// Allows to determine if the object is a standard object or if its a custom-modified one.<br></br>
        /// <para>Moreover, this method can be used to identify the standard object which has been overridden-in.<br></br>
        /// If the returned object ID can be resolved to a different object type than the "pure" type of this object (e.g. a
        /// type defined by a client), the object has been modified in-place. In all other cases, the returned Object ID
        /// refers to a standard component type, which has been adapted to create the custom component type in question.</para><br></br>
        /// <para><b>This is an extended definition</b></para>
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>True if the object is a custom-modified object</returns>
        [OperationContract( Name = "get_IsCustomObject_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        bool get_IsCustomObject_Long(Int64 nOid);

        /// <overloads>
        /// Returns the id of the resource object for a custom object.
        /// </overloads>
        /// <summary>
        /// Returns the id of the resource object for a custom object.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>id of the resource</returns>
        [OperationContract(Name = "get_BaseResourceObjectId_Int")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_BaseResourceObjectId_Int(Int32 nOid);

        /// <overloads>
        /// Returns the id of the resource object for a custom object.
        /// </overloads>
        /// <summary>
        /// Returns the id of the resource object for a custom object.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>id of the resource</returns>
        [OperationContract(Name = "get_BaseResourceObjectId_Int_Long")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        Int32 get_BaseResourceObjectId_Int_Long(Int64 nOid);

        /// <overloads>
        /// Returns the id of the resource object for a custom object.
        /// </overloads>
        /// <summary>
        /// Returns the id of the resource object for a custom object.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>id of the resource</returns>
        [OperationContract(Name = "get_BaseResourceObjectId")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ResourceIDs get_BaseResourceObjectId(Int32 nOid);

        /// <overloads>
        /// Returns the id of the resource object for a custom object.
        /// </overloads>
        /// <summary>
        /// Returns the id of the resource object for a custom object.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>id of the resource</returns>
        [OperationContract(Name = "get_BaseResourceObjectId_Long")]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete]
        ResourceIDs get_BaseResourceObjectId_Long(Int64 nOid);
        #endregion
    }
    #endregion
}
