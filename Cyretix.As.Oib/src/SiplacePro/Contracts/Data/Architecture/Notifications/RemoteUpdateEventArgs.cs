/*
 * Defines two obsolete event-argument contracts. UpdateEventArgs keeps its remapped property ids,
 * association ids and object types as int lists. It exposes each list twice: as an int list and as
 * an obsolete enum-typed list that converts on every get and set. RemoteUpdateEventArgs adds the
 * identity of the user behind the update.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    
  /// <summary>
  /// Describes a RemoteUpdateEventArgs
  /// </summary>
  [DataContract(Name = "RemoteUpdateEventArgs", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
  [Obsolete]
  public class RemoteUpdateEventArgs : UpdateEventArgs
  {
    /// <summary>
    /// Starts as null, so a receiver sees null unless a sender assigned an Identity.
    /// </summary>
    [DataMember]
    public Identity User = null;
  }

    /// <summary>
    /// Describes a UpdateEventArgs
    /// </summary>
    [DataContract(Name = "UpdateEventArgs", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
    [Obsolete]
    public class UpdateEventArgs
    {
        [DataMember(Order = 2)]
        [Obsolete]
        public List<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId> RemappedPropertyIds
        {
            get
            {
                // A List of PropertyId cannot be the same object as the backing List of int, so
                // the getter returns a different list. Adding to that result does not change the
                // stored ids; assign the property to change them.
                return _remappedPropertyIds.ConvertToEnumList<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId>();
            }
            set
            {
                // Replaces the backing list with the converted one. Both this view and
                // RemappedPropertyIds_Int serialize the same data, so it goes on the wire twice.
                _remappedPropertyIds = value.ConvertToIntList<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId>();
            }
        }
        /// <summary>
        /// With DataContractSerializer, members are read in ascending Order. The Order 17 int lists
        /// are therefore assigned after these Order 2 and Order 16 enum views and overwrite
        /// whatever they set.
        /// </summary>
        [DataMember(Order = 2)]
        [Obsolete]
        public List<AssociationId> RemappedAssociationIds
        {
            get
            {
                return _remappedAssociationIds.ConvertToEnumList<AssociationId>();
            }
            set
            {
                _remappedAssociationIds = value.ConvertToIntList<AssociationId>();
            }
        }
        [DataMember(Order = 16)]
        [Obsolete]
        public List<ObjectType> RemappedObjectTypes
        {
            get
            {
                return _remappedObjectTypes.ConvertToEnumList<ObjectType>();
            }
            set
            {
                _remappedObjectTypes = value.ConvertToIntList<ObjectType>();
            }
        }


        private List<int> _remappedPropertyIds = new List<int>();
        [DataMember(Order = 17)]
        public List<int> RemappedPropertyIds_Int
        {
            get { return _remappedPropertyIds; }
            set { _remappedPropertyIds = value; }
        }

        /// <summary>
        /// This field backs RemappedObjectTypes_Int and RemappedObjectTypes, not the association
        /// property that follows it. The association field is declared further down.
        /// </summary>
        private List<int> _remappedObjectTypes = new List<int>();
        [DataMember(Order = 17)]
        public List<int> RemappedAssociationIds_Int
        {
            get { return _remappedAssociationIds; }
            set { _remappedAssociationIds = value; }
        }
        [DataMember(Order = 17)]
        public List<int> RemappedObjectTypes_Int
        {
            get { return _remappedObjectTypes; }
            set { _remappedObjectTypes = value; }
        }

        /// <summary>
        /// Backs RemappedAssociationIds_Int and the obsolete RemappedAssociationIds. Its
        /// initializer runs before any constructor code, so where it is declared does not matter.
        /// </summary>
        private List<int> _remappedAssociationIds = new List<int>();
        /// <summary>
        /// Defaults to an empty string rather than null. It has no Order, so it is serialized ahead
        /// of the ordered members.
        /// </summary>
        [DataMember]
        public string SessionId = string.Empty;
    }
}
