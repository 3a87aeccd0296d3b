namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Defines general functions for components and feeders.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "We don't need to write documentation on this interface")]
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGenericLineDevice", SessionMode = SessionMode.Required)]
    public interface IGenericLineDevice : IChannelPing
    {
        /// <summary>
        /// Loads the object from disk. Also returns warnings.
        /// </summary>
        /// <param name="strPathName">Path name of the file</param>
        /// <returns>Loaded generic line device</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice Load(string strPathName);

        /// <summary>
        /// Loads the object from disk without savings warnings
        /// </summary>
        /// <param name="strPathName">Filepath</param>
        /// <returns>Loaded generic line device</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice LoadNi(string strPathName);

        /// <summary>
        /// Loads a line device given its Oid.
        /// </summary>
        /// <param name="nOid">Numeric object identifier</param>
        /// <returns>Loaded component, null if not found</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice Load(int nOid);

        /// <summary>
        /// Loads a line device given its Oid.
        /// </summary>
        /// <param name="nOid">Numeric object identifier</param>
        /// <returns>Loaded component, null if not found</returns>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice Load_Long(long nOid);

        /// <summary>
        /// Loads a line device given its Oid, doesn't tell warnings of this load operation to the client.
        /// </summary>
        /// <param name="nOid">Numeric object identifier</param>
        /// <returns>Loaded component, null if not found</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice LoadNi(int nOid);

        /// <summary>
        /// Loads a line device given its Oid, doesn't tell warnings of this load operation to the client.
        /// </summary>
        /// <param name="nOid">Numeric object identifier</param>
        /// <returns>Loaded component, null if not found</returns>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice LoadNi_Long(long nOid);

        /// <summary>
        /// Loads multiple objects given its idsOfObjects (primary key).
        /// </summary>
        /// <param name="idsOfObjects">The Id's of objects to be loaded.</param>
        /// <returns>A list of loaded objects.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, GenericLineDevice> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice CreateFromFolder(int nFolderId);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <param name="strName">Generic line device name</param>
        /// <param name="strUserText">User comments</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <param name="strName">Generic line device name</param>
        /// <param name="strUserText">User comments</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <param name="strName">Generic line device name</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Creates a new object and adds it in a folder.
        /// </summary>
        /// <param name="nFolderId">Folder Id</param>
        /// <param name="strName">Generic line device name</param>
        /// <returns>Created new object</returns>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <param name="strName">Generic line name</param>
        /// <param name="strUserText">User comments</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <param name="strName">Generic line name</param>
        /// <param name="strUserText">User comments</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <param name="strName">Generic line name</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Creates a temporary generic device configuration and returns its unique identifier.
        /// </summary>
        /// <param name="nFolderId">Parent folder Identifier</param>
        /// <param name="strName">Generic line name</param>
        /// <returns>New identity object, null on error</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Delete a generic line device.
        /// </summary>
        /// <param name="identity">OID of the object to delete</param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Gets the ip address as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>The ip address string</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetIPAddressString(int nOid);

        /// <summary>
        /// Gets the ip address as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>The ip address string</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString_Long(long nOid);

        /// <summary>
        /// Sets the ip address as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="newVal">New ip address</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutIPAddressString(int nOid, string newVal);

        /// <summary>
        /// Sets the ip address as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="newVal">New ip address</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString_Long(long nOid, string newVal);

        /// <summary>
        /// Returns the size of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="pdX">Size along X axis</param>
        /// <param name="pdY">Size along Y axis</param>
        /// <param name="pdZ">Size along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Returns the size of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="pdX">Size along X axis</param>
        /// <param name="pdY">Size along Y axis</param>
        /// <param name="pdZ">Size along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Sets the size of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="dX">Size along X axis</param>
        /// <param name="dY">Size along Y axis</param>
        /// <param name="dZ">Size along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(int nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Sets the size of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="dX">Size along X axis</param>
        /// <param name="dY">Size along Y axis</param>
        /// <param name="dZ">Size along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize_Long(long nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Returns the relative offset of the zero point of the generic line device in respect to the zero point of the component
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="pdX">Offset along X axis</param>
        /// <param name="pdY">Offset along Y axis</param>
        /// <param name="pdZ">Offset along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Returns the relative offset of the zero point of the generic line device in respect to the zero point of the component
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="pdX">Offset along X axis</param>
        /// <param name="pdY">Offset along Y axis</param>
        /// <param name="pdZ">Offset along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Sets the offset of the zero point of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="dX">Offset along X axis</param>
        /// <param name="dY">Offset along Y axis</param>
        /// <param name="dZ">Offset along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(int nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Sets the offset of the zero point of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="dX">Offset along X axis</param>
        /// <param name="dY">Offset along Y axis</param>
        /// <param name="dZ">Offset along Z axis</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(long nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Sets the IP address of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Ip address</param>
        [OperationContract(Name = "set_IPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddress(int nOid, int value);

        /// <summary>
        /// Sets the IP address of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Ip address</param>
        [OperationContract(Name = "set_IPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress_Long(long nOid, int value);

        /// <summary>
        /// Sets the software version string
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Software version</param>
        [OperationContract(Name = "set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, string value);

        /// <summary>
        /// Sets the software version string
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Software version</param>
        [OperationContract(Name = "set_SoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(long nOid, string value);

        /// <summary>
        /// Sets the component type id
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">ComponentId</param>
        [OperationContract(Name = "set_DeviceType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceType_Int(int nOid, int value);

        /// <summary>
        /// Sets the component type id
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">ComponentId</param>
        [OperationContract(Name = "set_DeviceType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceType_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets the size of the generic line device along X axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, double value);

        /// <summary>
        /// Sets the size of the generic line device along X axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, double value);

        /// <summary>
        /// Sets the size of the generic line device along Y axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, double value);

        /// <summary>
        /// Sets the size of the generic line device along Y axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, double value);

        /// <summary>
        /// Sets the size of the generic line device along Z axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeZ(int nOid, double value);

        /// <summary>
        /// Sets the size of the generic line device along Z axis
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_SizeZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeZ_Long(long nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(int nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(int nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the Z axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointZ(int nOid, double value);

        /// <summary>
        /// Sets the offset of the device's zero point along the Z axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Offset value</param>
        [OperationContract(Name = "set_OffsetZeroPointZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointZ_Long(long nOid, double value);

        /// <summary>
        /// Sets the color of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, Color value);

        /// <summary>
        /// Sets the color of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, Color value);

        /// <summary>
        /// Sets the manufacturer of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_DeviceManufacturer")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceManufacturer(int nOid, string value);

        /// <summary>
        /// Sets the manufacturer of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_DeviceManufacturer_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceManufacturer_Long(long nOid, string value);

        /// <summary>
        /// Sets the machine type of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_EquipmentId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EquipmentId(int nOid, string value);

        /// <summary>
        /// Sets the machine type of the generic line device.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_EquipmentId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EquipmentId_Long(long nOid, string value);

        /// <summary>
        /// Gets the ip address of the generic line device as a string
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>value</returns>
        [OperationContract(Name = "get_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_IPAddressString(int nOid);

        /// <summary>
        /// Gets the ip address of the generic line device as a string
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>value</returns>
        [OperationContract(Name = "get_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString_Long(long nOid);

        /// <summary>
        /// Sets the ip address of the generic line device as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddressString(int nOid, string value);

        /// <summary>
        /// Sets the ip address of the generic line device as a string.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString_Long(long nOid, string value);

        /// <summary>
        /// Sets the ip name of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_IPName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPName(int nOid, string value);

        /// <summary>
        /// Sets the ip name of the generic line device
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_IPName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName_Long(long nOid, string value);

        /// <summary>
        /// Gets the overall size of the machine along X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OverallSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OverallSizeX(int nOid);

        /// <summary>
        /// Gets the overall size of the machine along X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OverallSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OverallSizeX_Long(long nOid);

        /// <summary>
        /// Sets the overall size of the machine along X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OverallSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OverallSizeX(int nOid, double value);

        /// <summary>
        /// Sets the overall size of the machine along X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OverallSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OverallSizeX_Long(long nOid, double value);

        /// <summary>
        /// Gets the overall size of the machine along Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OverallSizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OverallSizeY(int nOid);

        /// <summary>
        /// Gets the overall size of the machine along Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OverallSizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OverallSizeY_Long(long nOid);

        /// <summary>
        /// Sets the overall size of the machine along Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OverallSizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OverallSizeY(int nOid, double value);

        /// <summary>
        /// Sets the overall size of the machine along Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OverallSizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OverallSizeY_Long(long nOid, double value);

        /// <summary>
        /// Gets the transport conveyor size along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_ConveyorSizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_ConveyorSizeY(int nOid);

        /// <summary>
        /// Gets the transport conveyor size along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_ConveyorSizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_ConveyorSizeY_Long(long nOid);

        /// <summary>
        /// Sets the transport conveyor size along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_ConveyorSizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSizeY(int nOid, double value);

        /// <summary>
        /// Sets the transport conveyor size along the Y axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_ConveyorSizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSizeY_Long(long nOid, double value);

        /// <summary>
        /// Gets the input conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_InputConveyorSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_InputConveyorSizeX(int nOid);

        /// <summary>
        /// Gets the input conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_InputConveyorSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_InputConveyorSizeX_Long(long nOid);

        /// <summary>
        /// Sets the input conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_InputConveyorSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorSizeX(int nOid, double value);

        /// <summary>
        /// Sets the input conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_InputConveyorSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputConveyorSizeX_Long(long nOid, double value);

        /// <summary>
        /// Gets the output conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OutputConveyorSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OutputConveyorSizeX(int nOid);

        /// <summary>
        /// Gets the output conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_OutputConveyorSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OutputConveyorSizeX_Long(long nOid);

        /// <summary>
        /// Sets the output conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OutputConveyorSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorSizeX(int nOid, double value);

        /// <summary>
        /// Sets the output conveyor size along the X axis.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">New value</param>
        [OperationContract(Name = "set_OutputConveyorSizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputConveyorSizeX_Long(long nOid, double value);

        /// <summary>
        /// Gets the name of the component type
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_DeviceTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceTypeName(int nOid);

        /// <summary>
        /// Gets the name of the component type
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <returns>Value</returns>
        [OperationContract(Name = "get_DeviceTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DeviceTypeName_Long(long nOid);

        /// <summary>
        /// Adds a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        /// <returns>Slot of the change</returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Adds a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        /// <returns>Slot of the change</returns>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Adds a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Adds a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Remove a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Remove a comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="key1">Key of the tuple</param>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clears the comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Clears the comments
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// Adds an external link
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Value of the external link</param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// Adds an external link
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="value">Value of the external link</param>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// Removes an external link
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nIndex">Id of the external link</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Removes an external link
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nIndex">Id of the external link</param>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Removes all external links
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Removes all external links
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Swaps two external links
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nKey1">Key of the first external link</param>
        /// <param name="nKey2">Key of the second external link</param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Swaps two external links
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nKey1">Key of the first external link</param>
        /// <param name="nKey2">Key of the second external link</param>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves an external link to a different position.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nKeyFrom">Origin index</param>
        /// <param name="nKeyTo">Destination index</param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Moves an external link to a different position.
        /// </summary>
        /// <param name="nOid">Id of the generic line device</param>
        /// <param name="nKeyFrom">Origin index</param>
        /// <param name="nKeyTo">Destination index</param>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Adds a vertex to the drawing
        /// </summary>
        /// <param name="nOid">Id of the genreic device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        [OperationContract(Name = "DrawPointsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DrawPointsAdd(int nOid, int key1, int? value1);

        /// <summary>
        /// Adds a vertex to the drawing
        /// </summary>
        /// <param name="nOid">Id of the genreic device</param>
        /// <param name="key1">Key of the tuple</param>
        /// <param name="value1">Value of the tuple</param>
        [OperationContract(Name = "DrawPointsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DrawPointsAdd_Long(long nOid, int key1, long? value1);

        /// <summary>
        /// Deletes a draw vertex
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">Key of the vertex to delete</param>
        [OperationContract(Name = "DrawPointsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DrawPointsRemove(int nOid, int key1);

        /// <summary>
        /// Deletes a draw vertex
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">Key of the vertex to delete</param>
        [OperationContract(Name = "DrawPointsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DrawPointsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clears the collection of draw vertices
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        [OperationContract(Name = "DrawPointsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DrawPointsClear(int nOid);

        /// <summary>
        /// Clears the collection of draw vertices
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        [OperationContract(Name = "DrawPointsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DrawPointsClear_Long(long nOid);

        /// <summary>
        /// Adds a tag-value pair to the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">The tag name</param>
        /// <param name="value1">The tag value</param>
        [OperationContract(Name = "CustomPropertiesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CustomPropertiesAdd(int nOid, string key1, int? value1);

        /// <summary>
        /// Adds a tag-value pair to the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">The tag name</param>
        /// <param name="value1">The tag value</param>
        [OperationContract(Name = "CustomPropertiesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesAdd_Long(long nOid, string key1, long? value1);

        /// <summary>
        /// Removes a tag-value pair from the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">The tag name</param>
        [OperationContract(Name = "CustomPropertiesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CustomPropertiesRemove(int nOid, string key1);

        /// <summary>
        /// Removes a tag-value pair from the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        /// <param name="key1">The tag name</param>
        [OperationContract(Name = "CustomPropertiesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesRemove_Long(long nOid, string key1);

        /// <summary>
        /// Clears the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        [OperationContract(Name = "CustomPropertiesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CustomPropertiesClear(int nOid);

        /// <summary>
        /// Clears the custom properties collection.
        /// </summary>
        /// <param name="nOid">Id of the generic device</param>
        [OperationContract(Name = "CustomPropertiesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesClear_Long(long nOid);
    }
}
