/*
 * Describes one batch of change notifications for a session: objects and folders created, deleted,
 * updated, moved, swapped or needing reload, plus the user and computer behind it. Most id-keyed
 * collections exist twice, an obsolete int-keyed form and a long-keyed form, and the copy
 * constructor rebuilds several int forms from their long forms. A packet built from just a session
 * id and computer name is an empty ping packet. Clone copies a packet through the copy constructor
 * and stamps a process-wide running number on it, and ToString logs identity fields and collection
 * sizes only.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The contract namespace is set independently of the C# namespace, so serialized names use
    /// this value wherever the class lives; NotificationUpdatePacket uses the same one.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUserPacket
    {
        /// <summary>
        /// Shared by all instances and starting at zero; Clone takes the current value and then
        /// increments it, so the first clone gets 0, the next 1, and so on for the life of the
        /// process.
        /// </summary>
        private static int NextPacketNumber;

        public NotificationUserPacket()
        {
        }

        /// <summary>
        /// Only these three members are set; every collection keeps its empty initial value and
        /// UserOid_Long stays -1, and ToString prints just the ping fields for such a packet.
        /// </summary>
        public NotificationUserPacket(string sessionId, string computerName)
        {
            this.SessionId = sessionId;
            this.IsEmptyPingPacket = true;
            this.ComputerName = computerName;
        }

        /// <summary>
        /// Makes a shallow copy. The collections are new, but the items in them are shared with the
        /// source. Where an int list exists beside a long list, it is rebuilt from the long list by
        /// casting, so ids above int range wrap. This copy throws if any source collection other
        /// than the AIDs pair and the reload list is null.
        /// </summary>
        internal NotificationUserPacket(NotificationUserPacket packet)
        {
            this.SessionId = packet.SessionId;
            this.IsEmptyPingPacket = packet.IsEmptyPingPacket;
            this.ComputerName = packet.ComputerName;
            this.UserName = packet.UserName;
            this.UserOid_Long = packet.UserOid_Long;
            this.IsLocalUpdate = packet.IsLocalUpdate;
            // Dictionaries are copied key by key, and each obsolete int-keyed dictionary is copied
            // from its own source map, not derived from its long-keyed twin as the delete and
            // overwrite lists are.
            this.ListNewObjects = new Dictionary<int, NotificationCreateObject>(packet.ListNewObjects);
            this.ListNewFolders = new Dictionary<int, NotificationCreateObject>(packet.ListNewFolders);
            this.ListNewSubObjects = new Dictionary<int, NotificationCreateSubObject>(packet.ListNewSubObjects);
            this.ListNewObjects_Long = new Dictionary<long, NotificationCreateObject>(packet.ListNewObjects_Long);
            this.ListNewFolders_Long = new Dictionary<long, NotificationCreateObject>(packet.ListNewFolders_Long);
            this.ListNewSubObjects_Long = new Dictionary<long, NotificationCreateSubObject>(packet.ListNewSubObjects_Long);
            this.ListDeleteSubObjects = new Dictionary<int, int>(packet.ListDeleteSubObjects);
            this.ListDeleteSubObjects_Long = new Dictionary<long, long>(packet.ListDeleteSubObjects_Long);
            // AddRange works because the property initializers run before this constructor body
            // and have already made the empty target lists.
            this.ListDeleteObjects_Long.AddRange(packet.ListDeleteObjects_Long);
            // The int list comes from the source's long list, not from its own ListDeleteObjects,
            // so int-only entries are not carried over; ListDeleteObjectsFirst is built the same
            // way below.
            this.ListDeleteObjects.AddRange(packet.ListDeleteObjects_Long.Select(x => (int)x));
            // The obsolete AssociationId-valued map is copied as is, apart from the AIDs pair
            // handled at the end.
            this.ListDeleteSubObjectsWithAids = new Dictionary<int, KeyValuePair<int, AssociationId>>(packet.ListDeleteSubObjectsWithAids);
            // Both forms of the AIDs pair are copied here and then rebuilt below. A null source
            // map is copied as an empty map, so the null check below decides the final contents.
            this.ListDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>(packet.ListDeleteSubObjectsWithAids_Int ?? new Dictionary<int, KeyValuePair<int, int>>());
            this.ListDeleteSubObjectsWithAids_Int_Long = new Dictionary<long, KeyValuePair<long, int>>(packet.ListDeleteSubObjectsWithAids_Int_Long ?? new Dictionary<long, KeyValuePair<long, int>>());
            this.ListUpdateObjects.AddRange(packet.ListUpdateObjects);
            this.ListUpdateIdentities.AddRange(packet.ListUpdateIdentities);
            this.ListUpdateFolders = new Dictionary<int, NotificationUpdate>(packet.ListUpdateFolders);
            this.ListUpdateFolders_Long = new Dictionary<long, NotificationUpdate>(packet.ListUpdateFolders_Long);
            // Overwrite ids follow the same derivation, whereas ListObjectsReloaded2 below is
            // copied from its own int list, so its int and long forms can differ in the copy.
            this.ListOverwriteData2 = new List<int>(packet.ListOverwriteData2_Long.Select(x => (int)x));
            this.ListOverwriteData2_Long = new List<long>(packet.ListOverwriteData2_Long);
            this.ListObjectRequiresReload.AddRange(packet.ListObjectRequiresReload);
            this.ListObjectsReloaded2 = new List<int>(packet.ListObjectsReloaded2.ToArray());
            this.ListObjectsReloaded2_Long = new List<long>(packet.ListObjectsReloaded2_Long.ToArray());
            this.ListMovedSubObjects.AddRange(packet.ListMovedSubObjects);
            this.ListSwappedSubObjects.AddRange(packet.ListSwappedSubObjects);
            this.ListDeleteSubObjectsNew = new Dictionary<int, NotificationDeleteSubObject>(packet.ListDeleteSubObjectsNew);
            this.ListDeleteSubObjectsNew_Long = new Dictionary<long, NotificationDeleteSubObject>(packet.ListDeleteSubObjectsNew_Long);
            this.ListDeleteObjectsFirst.AddRange(packet.ListDeleteObjectsFirst_Long.Select(x => (int)x));
            this.ListDeleteObjectsFirst_Long.AddRange(packet.ListDeleteObjectsFirst_Long);
            this.ListUpdateObjectReferences = new List<NotificationUpdate>(packet.ListUpdateObjectReferences);
            this.ListDeletedAliases = new List<NotificationUpdateIdentity>(packet.ListDeletedAliases);
            // A null source list leaves the initializer's empty list in place, so the copy never
            // ends up with this list null.
            if (packet.ListObjectsRequireReloadFromServer != null)
                this.ListObjectsRequireReloadFromServer = new List<NotificationUpdateIdentity>(packet.ListObjectsRequireReloadFromServer);
            this.IsSecurityInvalid = packet.IsSecurityInvalid;

            // The long map alone decides the pair: when it is null both maps are reset to empty,
            // dropping any int entries copied earlier; otherwise both are copied again from the
            // source, replacing those earlier copies.
            if (packet.ListDeleteSubObjectsWithAids_Int_Long == null)
            {
                this.ListDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>();
                this.ListDeleteSubObjectsWithAids_Int_Long = new Dictionary<long, KeyValuePair<long, int>>();
            }
            else
            {
                this.ListDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>(packet.ListDeleteSubObjectsWithAids_Int);
                this.ListDeleteSubObjectsWithAids_Int_Long = new Dictionary<long, KeyValuePair<long, int>>(packet.ListDeleteSubObjectsWithAids_Int_Long);
            }
        }

        /// <summary>
        /// Each obsolete int-keyed collection stays a data member beside its long-keyed twin; in
        /// this class only the copy constructor links the two forms, and only for some of them.
        /// </summary>
        [Obsolete("Please use the new ListNewObjects_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.Dictionary<int, NotificationCreateObject> ListNewObjects { get; set; } = new System.Collections.Generic.Dictionary<int, NotificationCreateObject>();

        [Obsolete("Please use the new ListNewSubObjects_Lng property instead.")]
        [DataMember]
        public System.Collections.Generic.Dictionary<int, NotificationCreateSubObject> ListNewSubObjects { get; set; } = new System.Collections.Generic.Dictionary<int, NotificationCreateSubObject>();

        [Obsolete("Please use the new ListNewFolders_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.Dictionary<int, NotificationCreateObject> ListNewFolders { get; set; } = new System.Collections.Generic.Dictionary<int, NotificationCreateObject>();

        [Obsolete("Please use the new ListDeleteObjects_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.List<int> ListDeleteObjects { get; set; } = new System.Collections.Generic.List<int>();

        [Obsolete("Please use the new ListDeleteSubObjects_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.Dictionary<int, int> ListDeleteSubObjects { get; set; } = new System.Collections.Generic.Dictionary<int, int>();

        [DataMember]
        public System.Collections.Generic.List<NotificationUpdate> ListUpdateObjects { get; set; } = new System.Collections.Generic.List<NotificationUpdate>();

        [DataMember]
        public System.Collections.Generic.List<NotificationUpdateIdentity> ListUpdateIdentities { get; set; } = new System.Collections.Generic.List<NotificationUpdateIdentity>();

        [Obsolete("Please use the new ListUpdateFolders_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.Dictionary<int, NotificationUpdate> ListUpdateFolders { get; set; } = new System.Collections.Generic.Dictionary<int, NotificationUpdate>();

        [DataMember]
        public System.Collections.Generic.List<int> ListObjectRequiresReload { get; set; } = new System.Collections.Generic.List<int>();

        [Obsolete("Please use the new ListDeleteObjectsFirst_Long property instead.")]
        [DataMember]
        public System.Collections.Generic.List<int> ListDeleteObjectsFirst { get; set; } = new System.Collections.Generic.List<int>();

        [DataMember]
        public System.Collections.Generic.List<NotificationMoveSubObject> ListMovedSubObjects { get; set; } = new System.Collections.Generic.List<NotificationMoveSubObject>();

        [DataMember]
        public System.Collections.Generic.List<NotificationSwapSubObject> ListSwappedSubObjects { get; set; } = new System.Collections.Generic.List<NotificationSwapSubObject>();

        [Obsolete]
        [DataMember(Order = 4)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, AssociationId>> ListDeleteSubObjectsWithAids { get; set; } = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, AssociationId>>();

        [Obsolete("Please use the new ListObjectsReloaded2_Long property instead.")]
        [DataMember(Order=7)]
        public List<int> ListObjectsReloaded2 { get; set; } = new List<int>();

        [Obsolete("Please use the new ListDeleteSubObjectsWithAids_Int_Long property instead.")]
        [DataMember(Order=16)]
        public Dictionary<int, KeyValuePair<int, int>> ListDeleteSubObjectsWithAids_Int { get; set; } = new Dictionary<int, KeyValuePair<int, int>>();

        [Obsolete("Please use the new ListOverwriteData2_Long property instead.")]
        [DataMember(Order=7)]
        public List<int> ListOverwriteData2 { get; set; } = new List<int>();

        [Obsolete("Please use the new ListDeleteSubObjectsNew_Long property instead.")]
        [DataMember(Order=8)]
        public System.Collections.Generic.Dictionary<int, NotificationDeleteSubObject> ListDeleteSubObjectsNew { get; set; } = new System.Collections.Generic.Dictionary<int, NotificationDeleteSubObject>();

        [DataMember(Order=9)]
        public System.Collections.Generic.List<NotificationUpdate> ListUpdateObjectReferences { get; set; } = new System.Collections.Generic.List<NotificationUpdate>();
        
        [DataMember(Order=15)]
        public System.Collections.Generic.List<NotificationUpdateIdentity> ListDeletedAliases { get; set; } = new System.Collections.Generic.List<NotificationUpdateIdentity>();
        
        [DataMember(Order=21)]
        public System.Collections.Generic.List<NotificationUpdateIdentity> ListObjectsRequireReloadFromServer { get; set; } = new System.Collections.Generic.List<NotificationUpdateIdentity>();

        /// <summary>
        /// The getter builds a new empty Hashtable on every read and the setter discards its value,
        /// so this member always serializes as empty, incoming data is dropped, and changes to a
        /// returned table are lost.
        /// </summary>
        [Obsolete("Please use the new ListOverwriteData2_Long property instead.")]
        [DataMember]
        public System.Collections.Hashtable ListOverwriteData
        {
            get { return new System.Collections.Hashtable(); }
            set { }
        }

        /// <summary>
        /// Behaves like ListOverwriteData: a fresh empty table per read, writes ignored.
        /// </summary>
        [Obsolete("Please use the new ListObjectsReloaded2_Long property instead.")]
        [DataMember]
        public System.Collections.Hashtable ListObjectsReloaded
        {
            get { return new System.Collections.Hashtable(); }
            set { }
        }

        [DataMember]
        public bool IsSecurityInvalid { get; set; }

        [DataMember(Order=2)]
        public string SessionId { get; set; }

        [Obsolete("Please use the new UserOid_Long property instead.")]
        [DataMember(Order = 2)]
        public int UserOid
        {
            // Unchecked narrowing of UserOid_Long; with its default of -1 this reads -1, and
            // writes are ignored.
            get { return (int)this.UserOid_Long; }
            set { }
        }

        [DataMember(Order=3)]
        public bool IsLocalUpdate { get; set; }

        [DataMember(Order=5)]
        public string UserName { get; set; }

        [DataMember(Order=6)]
        public string ComputerName { get; set; }

        /// <summary>
        /// Clone is the only place in this class that assigns it; other packets keep 0 unless a
        /// caller or deserialization sets it.
        /// </summary>
        [DataMember(Order=14)]
        public int PacketNumer { get; set; }

        /// <summary>
        /// Members sharing Order 26 are written alphabetically among themselves by a
        /// DataContractSerializer, after all members with a lower Order or none.
        /// </summary>
        [DataMember(Order=26)]
        public long UserOid_Long { get; set; } = -1L;

        [DataMember(Order=26)]
        public List<long> ListDeleteObjects_Long { get; set; } = new List<long>();

        [DataMember(Order=26)]
        public List<long> ListDeleteObjectsFirst_Long { get; set; } = new List<long>();

        [DataMember(Order=26)]
        public List<long> ListOverwriteData2_Long { get; set; } = new List<long>();

        [DataMember(Order=26)]
        public List<long> ListObjectsReloaded2_Long { get; set; } = new List<long>();

        [DataMember(Order=26)]
        public Dictionary<long, KeyValuePair<long, int>> ListDeleteSubObjectsWithAids_Int_Long { get; set; } = new Dictionary<long, KeyValuePair<long, int>>();

        [DataMember(Order=26)]
        public Dictionary<long, NotificationDeleteSubObject> ListDeleteSubObjectsNew_Long { get; set; } = new Dictionary<long, NotificationDeleteSubObject>();

        [DataMember(Order=26)]
        public Dictionary<long, NotificationUpdate> ListUpdateFolders_Long { get; set; } = new Dictionary<long, NotificationUpdate>();

        [DataMember(Order=26)]
        public Dictionary<long, NotificationCreateObject> ListNewObjects_Long { get; set; } = new Dictionary<long, NotificationCreateObject>();

        [DataMember(Order=26)]
        public Dictionary<long, NotificationCreateSubObject> ListNewSubObjects_Long { get; set; } = new Dictionary<long, NotificationCreateSubObject>();

        [DataMember(Order=26)]
        public Dictionary<long, NotificationCreateObject> ListNewFolders_Long { get; set; } = new Dictionary<long, NotificationCreateObject>();

        [DataMember(Order=26)]
        public Dictionary<long, long> ListDeleteSubObjects_Long { get; set; } = new Dictionary<long, long>();

        /// <summary>
        /// In this class only the two-argument constructor sets it true, and the copy constructor
        /// carries it over; it switches ToString to the short form.
        /// </summary>
        [DataMember(Order = 31)]
        public bool IsEmptyPingPacket { get; set; }

        public NotificationUserPacket Clone()
        {
            // The copy constructor runs first, then the object initializer reads NextPacketNumber
            // and increments it; the source's number is not copied, so a clone of a clone gets a
            // fresh one.
            return new NotificationUserPacket(this) { PacketNumer = NextPacketNumber++ };
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SessionId: {0}, ", SessionId);
                sb.AppendFormatSafe("ComputerName: {0}, ", ComputerName);
                // Ping packets log only the flag beside session and computer; other packets log
                // user fields and then the sizes of a selection of collections, never their
                // contents.
                if (IsEmptyPingPacket)
                {
                    sb.AppendFormatSafe("IsEmptyPingPacket: {0}, ", IsEmptyPingPacket);
                }
                else
                {
                    sb.AppendFormatSafe("IsLocalUpdate: {0}, ", IsLocalUpdate);
                    sb.AppendFormatSafe("UserName: {0}, ", UserName);
                    sb.AppendFormatSafe("UserOid_Long: {0}, ", UserOid_Long);
                    sb.AppendFormatSafe("IsSecurityInvalid: {0}, ", IsSecurityInvalid);
                    // The null-conditional yields a null count for a null collection instead of
                    // throwing here, and that null is passed on to AppendFormatSafe.
                    sb.AppendFormatSafe("ListDeleteObjectsFirst_Long: {0}, ", ListDeleteObjectsFirst_Long?.Count);
                    sb.AppendFormatSafe("ListNewObjects_Long: {0}, ", ListNewObjects_Long?.Count);
                    sb.AppendFormatSafe("ListUpdateObjects: {0}, ", ListUpdateObjects?.Count);
                    sb.AppendFormatSafe("ListDeleteObjects_Long: {0}, ", ListDeleteObjects_Long?.Count);
                    sb.AppendFormatSafe("ListUpdateIdentities: {0}, ", ListUpdateIdentities?.Count);
                    sb.AppendFormatSafe("ListOverwriteData2_Long: {0}, ", ListOverwriteData2_Long?.Count);
                    sb.AppendFormatSafe("ListDeletedAliases: {0}, ", ListDeletedAliases?.Count);
                    sb.AppendFormatSafe("ListNewFolders_Long: {0}, ", ListNewFolders_Long?.Count);
                    sb.AppendFormatSafe("ListUpdateFolders_Long: {0}, ", ListUpdateFolders_Long?.Count);
                    sb.AppendFormatSafe("ListNewSubObjects_Long: {0}, ", ListNewSubObjects_Long?.Count);
                    sb.AppendFormatSafe("ListMovedSubObjects: {0}, ", ListMovedSubObjects?.Count);
                    sb.AppendFormatSafe("ListSwappedSubObjects: {0}, ", ListSwappedSubObjects?.Count);
                    sb.AppendFormatSafe("ListUpdateObjectReferences: {0}, ", ListUpdateObjectReferences?.Count);
                    sb.AppendFormatSafe("ListDeleteSubObjectsNew_Long: {0}, ", ListDeleteSubObjectsNew_Long?.Count);
                }
            }
            catch
            {
            }
            // Exceptions during formatting are swallowed and the text built so far is returned.
            return sb.ToString();
        }
    }
}
