using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SystemMonitor
{
    /// <summary>
    /// Represents a notification about a modification in a SiplacePro data object.
    /// 
    /// Old and New values are stored as strings. Additional formatting of these values according to 
    /// the property ID that was modified was decided as not required.
    /// </summary>
    [DataContract( Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SystemMonitor")]
    [System.Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class SystemMonitorUpdateArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// Date time stamp of the modification.
        /// </summary>
        [DataMember]
        public DateTime DateTimeStamp;

        /// <summary>
        /// User name.
        /// </summary>
        [DataMember]
        public string User;

        /// <summary>
        /// Server Object ID.
        /// </summary>
        [DataMember]
        public int ServerObjectId;

        /// <summary>
        /// Server Object Path Name.
        /// </summary>
        [DataMember]
        public string ServerObjectPathName;

        /// <summary>
        /// Oid or alias where modification occurred.
        /// </summary>
        [DataMember]
        public int OidOrAlias;

        /// <summary>
        /// OidPathName of where modification occurred.
        /// </summary>
        [DataMember]
        public string OidPathName;

        /// <summary>
        /// Type of operation.
        /// </summary>
        [DataMember]
        public OperationType OperationType;

        /// <summary>
        /// Integer subobject type specific modification occurred on.
        /// </summary>
        [DataMember]
        public ObjectType Subobject;

        /// <summary>
        /// Id of modified property.
        /// </summary>
        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId;

        /// <summary>
        /// New value.
        /// </summary>
        [DataMember]
        public string NewValue;

        /// <summary>
        /// Old Value.
        /// </summary>
        [DataMember]
        public string OldValue;

        /// <summary>
        /// Name of the computer the network message was received from.
        /// </summary>
        [DataMember]
        public String ComputerName;

        /// <summary>
        /// Name of user that modified data object.
        /// </summary>
        [DataMember]
        public String WindowsUserName;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for SystemMonitorUpdateArgs.
        /// </summary>
        /// <param name="operationType">Type of operation.</param>
        /// <param name="dateTimeStamp">Date time stamp of the modification.</param>
        /// <param name="strUser">User name.</param>
        /// <param name="nServerObjectId">Server Object ID.</param>
        /// <param name="strServerObjectPathName">Server Object Path Name.</param>
        /// <param name="nOidOrAlias">Oid or alias where modification occurred.</param>
        /// <param name="strOidPathName">OidPathName of where modification occurred.</param>
        /// <param name="subobject">Integer subobject type specific modification occurred on.</param>
        /// <param name="propertyId">Id of modified property.</param>
        /// <param name="strNewValue">New value.</param>
        /// <param name="strOldValue">Old Value.</param>
        /// <param name="strComputerName">The name of the computer the object was sent from.</param>
        /// <param name="strWindowsUserName">Name of user that modified data object.</param>
        [System.Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public SystemMonitorUpdateArgs(OperationType operationType, DateTime dateTimeStamp, string strUser, int nServerObjectId, string strServerObjectPathName, int nOidOrAlias, string strOidPathName, ObjectType subobject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, string strNewValue, string strOldValue, string strComputerName, String strWindowsUserName)
        {
            // NewValue and OldValue are already strings here, so the sender must format them
            // before construction. Every argument is copied as given, with no validation, and
            // nulls are accepted.
            OperationType = operationType;
            // The field order in the constructor body does not affect serialization, because
            // members with no Order value are written alphabetically by name after the base class
            // members.
            DateTimeStamp = dateTimeStamp;
            User = strUser;
            ServerObjectId = nServerObjectId;
            ServerObjectPathName = strServerObjectPathName;
            OidOrAlias = nOidOrAlias;
            OidPathName = strOidPathName;
            Subobject = subobject;
            PropertyId = propertyId;
            NewValue = strNewValue;
            OldValue = strOldValue;
            ComputerName = strComputerName;
            WindowsUserName = strWindowsUserName;
        }

        /// <summary>
        /// Constructor for SystemMonitorUpdateArgs.
        /// </summary>
        /// <param name="operationType">Type of operation.</param>
        /// <param name="dateTimeStamp">Date time stamp of the modification.</param>
        /// <param name="strUser">User name.</param>
        /// <param name="nServerObjectId">Server Object ID.</param>
        /// <param name="strServerObjectPathName">Server Object Path Name.</param>
        /// <param name="nOidOrAlias">Oid or alias where modification occurred.</param>
        /// <param name="strOidPathName">OidPathName of where modification occurred.</param>
        /// <param name="subobject">Integer subobject type specific modification occurred on.</param>
        /// <param name="propertyId">Id of modified property.</param>
        /// <param name="strNewValue">New value.</param>
        /// <param name="strOldValue">Old Value.</param>
        /// <param name="strComputerName">The name of the computer the object was sent from.</param>
        /// <param name="strWindowsUserName">Name of user that modified data object.</param>
        /// <param name="remappedPropertyIds">Remapping info from CIdentity. If you are moving runtime you can use an identity with this set and values will be sent using
        /// this remapping set. List must have ConversionTable.Custom for every property number you are using in the system. Otherwise runtime cannot know how to remap data.</param>
        [System.Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public SystemMonitorUpdateArgs(OperationType operationType, DateTime dateTimeStamp, string strUser, int nServerObjectId, string strServerObjectPathName, int nOidOrAlias, string strOidPathName, ObjectType subobject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, string strNewValue, string strOldValue, string strComputerName, String strWindowsUserName, List<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId> remappedPropertyIds)
        {
            // This differs from the first constructor only in also setting RemappedPropertyIds,
            // which this class inherits from UpdateEventArgs because it declares no such member.
            OperationType = operationType;
            DateTimeStamp = dateTimeStamp;
            User = strUser;
            ServerObjectId = nServerObjectId;
            ServerObjectPathName = strServerObjectPathName;
            OidOrAlias = nOidOrAlias;
            OidPathName = strOidPathName;
            Subobject = subobject;
            PropertyId = propertyId;
            NewValue = strNewValue;
            OldValue = strOldValue;
            ComputerName = strComputerName;
            WindowsUserName = strWindowsUserName;
            // No copy or check is made here; the list passed in is assigned straight to the
            // inherited member.
            RemappedPropertyIds = remappedPropertyIds;
        }

        /// <summary>
        /// Constructor for SystemMonitorUpdateArgs.
        /// </summary>
        /// <param name="operationType">Type of operation.</param>
        /// <param name="dateTimeStamp">Date time stamp of the modification.</param>
        /// <param name="strUser">User name.</param>
        /// <param name="nServerObjectId">Server Object ID.</param>
        /// <param name="strServerObjectPathName">Server Object Path Name.</param>
        /// <param name="nOidOrAlias">Oid or alias where modification occurred.</param>
        /// <param name="strOidPathName">OidPathName of where modification occurred.</param>
        /// <param name="subobject">Integer subobject type specific modification occurred on.</param>
        /// <param name="propertyId">Id of modified property.</param>
        /// <param name="strNewValue">New value.</param>
        /// <param name="strOldValue">Old Value.</param>
        /// <param name="strComputerName">The name of the computer the object was sent from.</param>
        /// <param name="strWindowsUserName">Name of user that modified data object.</param>
        /// <param name="remappedPropertyIds">Remapping info from CIdentity. If you are moving runtime you can use an identity with this set and values will be sent using
        /// this remapping set. List must have ConversionTable.Custom for every property number you are using in the system. Otherwise runtime cannot know how to remap data.</param>
        /// <param name="remappedObjectTypes">Remapping info from CIdentity. If you are moving runtime you can use an identity with this set and values will be sent using
        /// this remapping set. List must have ConversionTable.Custom for every object type number you are using in the system. Otherwise runtime cannot know how to remap data.</param>
        [System.Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public SystemMonitorUpdateArgs(OperationType operationType, DateTime dateTimeStamp, string strUser, int nServerObjectId, string strServerObjectPathName, int nOidOrAlias, string strOidPathName, ObjectType subobject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, string strNewValue, string strOldValue, string strComputerName, String strWindowsUserName, List<int> remappedPropertyIds, List<int> remappedObjectTypes)
        {
            // This overload takes its remap lists as raw integers and converts them to enum lists
            // before storing them. The conversions run before most fields are set. If one throws,
            // construction fails and no instance reaches the caller.
            OperationType = operationType;
            Subobject = subobject;
            // Property numbers and object type numbers go through separate conversions, so each
            // list is typed to its own enum.
            RemappedPropertyIds = remappedPropertyIds.ConvertToEnumList<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId>();
            RemappedObjectTypes = remappedObjectTypes.ConvertToEnumList<ObjectType>();
            DateTimeStamp = dateTimeStamp;
            User = strUser;
            ServerObjectId = nServerObjectId;
            ServerObjectPathName = strServerObjectPathName;
            OidOrAlias = nOidOrAlias;
            OidPathName = strOidPathName;
            // The remaining assignments match the other constructors and their order has no
            // effect, since each one only copies a parameter into a field.
            PropertyId = propertyId;
            NewValue = strNewValue;
            OldValue = strOldValue;
            ComputerName = strComputerName;
            WindowsUserName = strWindowsUserName;
        }
        #endregion
    }
}
