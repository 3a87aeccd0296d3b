/*
 * Collects the changes one notification carries for a client: created objects, folders and
 * sub-objects, deletions, updates, moves, swaps, reloads and deleted aliases, plus who made them
 * and from which session and computer. Each collection sits in a private field and is exposed
 * through a read/write property marked for data-contract serialization. The copy constructor
 * builds new containers from another packet. Clone uses that copy and stamps it with a number from
 * a static counter that all packets in the process share. Members without an Order are serialized
 * before ordered ones, and ordered members follow in ascending Order.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
  public class NotificationUserPacket 
  {
    /// <summary>
    /// The property initializer gives a new packet an empty list, but the setter accepts null. The
    /// copy constructor therefore copies this list only when it is non-null.
    /// </summary>
    [DataMember(Order=21)]
    public List<NotificationUpdateIdentity> ListObjectsRequireReloadFromServer { get; set; } = new List<NotificationUpdateIdentity>();


    #region private unnamed vars

    /// <summary>
    /// Process-wide counter read and advanced only by Clone. It starts at 0, so the first clone
    /// gets packet number 0, the next one 1, and so on.
    /// </summary>
    private static int NextPacketNumber;

    private Dictionary<int, NotificationCreateObject> m_listNewObjects = new Dictionary<int, NotificationCreateObject>();
    private Dictionary<int, NotificationCreateObject> m_listNewFolders = new Dictionary<int, NotificationCreateObject>();
    private Dictionary<int, NotificationCreateSubObject> m_listNewSubObjects = new Dictionary<int, NotificationCreateSubObject>();
    private List<int> m_listDeleteObjects = new List<int>();
    private Dictionary<int, int> m_listDeleteSubObjects = new Dictionary<int, int>();
    /// <summary>
    /// Holds the same kind of deletion data as the AssociationId-typed map below, but with the
    /// association stored as a plain int. The two maps are separate and nothing here keeps them in
    /// step.
    /// </summary>
    private Dictionary<int, KeyValuePair<int, int>> m_listDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>();
    private Dictionary<int, KeyValuePair<int, AssociationId>> m_listDeleteSubObjectsWithAids = new Dictionary<int, KeyValuePair<int, AssociationId>>();
    private List<NotificationUpdate> m_listUpdateObjects = new List<NotificationUpdate>();
    private List<NotificationUpdateIdentity> m_listUpdateIdentities = new List<NotificationUpdateIdentity>();
    private Dictionary<int, NotificationUpdate> m_listUpdateFolders = new Dictionary<int, NotificationUpdate>();
    private List<int> m_ListOverwriteData = new List<int>();
    private List<int> m_listObjectRequiresReload = new List<int>();
    private List<int> m_ListObjectsReloaded = new List<int>();
    private List<NotificationMoveSubObject> m_listMovedSubObjects = new List<NotificationMoveSubObject>();
    private List<NotificationSwapSubObject> m_listSwappedSubObjects = new List<NotificationSwapSubObject>();
    private Dictionary<int, NotificationDeleteSubObject> m_listDeleteSubObjectsNew = new Dictionary<int, NotificationDeleteSubObject>();
    private List<int> m_listDeleteObjectsFirst = new List<int>();
    private List<NotificationUpdate> m_listUpdateObjectReferences = new List<NotificationUpdate>();
    private List<NotificationUpdateIdentity> m_listDeletedAliases = new List<NotificationUpdateIdentity>();


    #endregion

    #region ctor

    /// <summary>
    /// Default constructor
    /// </summary>
    public NotificationUserPacket()
    {
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="packet">packet</param>
    internal NotificationUserPacket(NotificationUserPacket packet)
    {
      // Every container is rebuilt rather than shared, so adding or removing entries on the copy
      // leaves the source packet unchanged. The source's collections must be non-null: the
      // Dictionary and List constructors and AddRange throw ArgumentNullException on null. The
      // exceptions are the two members that are null-checked.
      m_listNewObjects = new Dictionary<int, NotificationCreateObject>(packet.ListNewObjects);
      m_listNewFolders = new Dictionary<int, NotificationCreateObject>(packet.ListNewFolders);
      m_listNewSubObjects = new Dictionary<int, NotificationCreateSubObject>(packet.ListNewSubObjects);
      m_listDeleteSubObjects = new Dictionary<int, int>(packet.ListDeleteSubObjects);
      m_listDeleteObjects.AddRange(packet.ListDeleteObjects);

      m_listDeleteSubObjectsWithAids = new Dictionary<int, KeyValuePair<int, AssociationId>>(packet.ListDeleteSubObjectsWithAids);
      // A null source map becomes an empty dictionary. The same property is assigned again after
      // the identity fields, with the same result.
      m_listDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>(packet.ListDeleteSubObjectsWithAids_Int ?? new Dictionary<int, KeyValuePair<int, int>>());

      m_listUpdateObjects.AddRange(packet.ListUpdateObjects);
      m_listUpdateIdentities.AddRange(packet.ListUpdateIdentities);
      m_listUpdateFolders = new Dictionary<int, NotificationUpdate>(packet.ListUpdateFolders);
      m_ListOverwriteData = new List<int>(packet.ListOverwriteData2);
      m_listObjectRequiresReload.AddRange(packet.ListObjectRequiresReload);
      // ToArray followed by the List constructor yields a new list with the same ints in the same
      // order, as the direct List copy one line up does.
      m_ListObjectsReloaded = new List<int>(packet.ListObjectsReloaded2.ToArray());
      m_listMovedSubObjects.AddRange(packet.ListMovedSubObjects);
      m_listSwappedSubObjects.AddRange(packet.ListSwappedSubObjects);
      m_listDeleteSubObjectsNew = new Dictionary<int, NotificationDeleteSubObject>(packet.ListDeleteSubObjectsNew);
      m_listDeleteObjectsFirst.AddRange(packet.ListDeleteObjectsFirst);
      m_listUpdateObjectReferences = new List<NotificationUpdate>(packet.m_listUpdateObjectReferences);
      m_listDeletedAliases = new List<NotificationUpdateIdentity>(packet.m_listDeletedAliases);
      // PacketNumer is not copied here, so a packet built with this constructor has 0 until Clone
      // assigns a number.
      this.IsSecurityInvalid = packet.IsSecurityInvalid;
      this.UserName = packet.UserName;
      this.ComputerName = packet.ComputerName;
      this.SessionId = packet.SessionId;
      this.UserOid = packet.UserOid;
      this.IsLocalUpdate = packet.IsLocalUpdate;
      // When the source list is null, the copy keeps the empty list from the property initializer
      // instead of taking the null.
      if (packet.ListObjectsRequireReloadFromServer != null)
      {
        this.ListObjectsRequireReloadFromServer = new List<NotificationUpdateIdentity>(packet.ListObjectsRequireReloadFromServer);
      }
      if (packet.ListDeleteSubObjectsWithAids_Int != null)
      {
        this.ListDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>(packet.ListDeleteSubObjectsWithAids_Int);
      }
      else
      {
        this.ListDeleteSubObjectsWithAids_Int = new Dictionary<int, KeyValuePair<int, int>>();
      }
    }

    #endregion

    #region properties
    [DataMember]
    public Dictionary<int, NotificationCreateObject> ListNewObjects
    {
      get { return m_listNewObjects; }
      set { m_listNewObjects = value; }
    }

    [DataMember]
    public Dictionary<int, NotificationCreateSubObject> ListNewSubObjects
    {
      get { return m_listNewSubObjects; }
      set { m_listNewSubObjects = value; }
    }

    [DataMember]
    public Dictionary<int, NotificationCreateObject> ListNewFolders
    {
      get { return m_listNewFolders; }
      set { m_listNewFolders = value; }
    }

    [DataMember]
    public List<int> ListDeleteObjects
    {
      get { return m_listDeleteObjects; }
      set { m_listDeleteObjects = value; }
    }

    [DataMember]
    public Dictionary<int, int> ListDeleteSubObjects
    {
      get { return m_listDeleteSubObjects; }
      set { m_listDeleteSubObjects = value; }
    }

    [DataMember]
    public List<NotificationUpdate> ListUpdateObjects
    {
      get { return m_listUpdateObjects; }
      set { m_listUpdateObjects = value; }
    }

    [DataMember]
    public List<NotificationUpdateIdentity> ListUpdateIdentities
    {
      get { return m_listUpdateIdentities; }
      set { m_listUpdateIdentities = value; }
    }

    [DataMember]
    public Dictionary<int, NotificationUpdate> ListUpdateFolders
    {
      get { return m_listUpdateFolders; }
      set { m_listUpdateFolders = value; }
    }

    
    /// <summary>
    /// The getter returns a fresh empty Hashtable on every call and the setter discards its value.
    /// The contract therefore always writes an empty table and ignores whatever arrives. The int
    /// data lives in ListOverwriteData2.
    /// </summary>
    [DataMember]
    [Obsolete("Please use the strongly typed ListOverwriteData2 instead")]
    public Hashtable ListOverwriteData
    {
      get { return new Hashtable(); }
      set { }
    }


    [DataMember]
    public List<int> ListObjectRequiresReload
    {
      get { return m_listObjectRequiresReload; }
      set { m_listObjectRequiresReload=value; }
    }

    /// <summary>
    /// Like ListOverwriteData, this always serializes empty and drops incoming values. The reloaded
    /// ids are kept in ListObjectsReloaded2.
    /// </summary>
    [DataMember]
    [Obsolete("Please use the strongly typed ListObjectsReloaded2 instead")]
    public Hashtable ListObjectsReloaded
    {
        get { return new Hashtable(); }
        set { }
    }

    [DataMember]
    public List<int> ListDeleteObjectsFirst
    {
      get { return m_listDeleteObjectsFirst; }
      set { m_listDeleteObjectsFirst = value; }
    }


    [DataMember]
    public bool IsSecurityInvalid { get; set;}

    [DataMember]
    public List<NotificationMoveSubObject> ListMovedSubObjects
    {
        get { return m_listMovedSubObjects; }
        set { m_listMovedSubObjects = value; }
    }

    [DataMember]
    public List<NotificationSwapSubObject> ListSwappedSubObjects
    {
        get { return m_listSwappedSubObjects; }
        set { m_listSwappedSubObjects = value; }
    }

    /// <summary>
    /// In order to not reuse the SessionInfo, which could be null, this new property was added.
    /// 
    /// </summary>
    [DataMember(Order=2)]
    public string SessionId { get; set; }

    /// <summary>
    /// In order to not reuse the SessionInfo, which could be null, this new property was added.
    /// </summary>
    [DataMember(Order=2)]
    public int UserOid { get; set; }

    /// <summary>
    /// flag for client to indicate that update originated on his machine
    /// </summary>
    [DataMember(Order=3)]
    public bool IsLocalUpdate { get; set; }

    /// <summary>
    /// To prevent the packaging of the AID to an int to AID class, copy the relations here into a new structure.
    /// </summary>
    [DataMember(Order=4)]
    [Obsolete]
    public Dictionary<int, KeyValuePair<int, AssociationId>> ListDeleteSubObjectsWithAids
    {
        get { return m_listDeleteSubObjectsWithAids; }
        set { m_listDeleteSubObjectsWithAids = value; }
    }


    [DataMember(Order=5)]
    public string UserName
    {
      get;
      set;
    }

    [DataMember(Order=6)] public string ComputerName { get; set; }


    [DataMember(Order=7)]
    public List<int> ListObjectsReloaded2
    {
        get { return m_ListObjectsReloaded; }
        set { m_ListObjectsReloaded = value; }
    }

    [DataMember(Order=7)]
    public List<int> ListOverwriteData2
    {
        get { return m_ListOverwriteData; }
        set { m_ListOverwriteData = value; }
    }

    [DataMember(Order=8)]
    public Dictionary<int, NotificationDeleteSubObject> ListDeleteSubObjectsNew
    {
        get { return m_listDeleteSubObjectsNew; }
        set { m_listDeleteSubObjectsNew = value; }
    }

    /// <summary>
    /// a LIST of all update objects for the references
    /// </summary>
    [DataMember(Order = 9)]
    public List<NotificationUpdate> ListUpdateObjectReferences
    {
        get { return m_listUpdateObjectReferences; }
        set { m_listUpdateObjectReferences = value; }
    }
      

    /// <summary>
    /// Assigned only by Clone from the static counter. The default constructor and the copy
    /// constructor leave it at 0.
    /// </summary>
    [DataMember(Order = 14)]
    public int PacketNumer
    {
      get;
      set;
    }

    [DataMember(Order = 15)]
    public List<NotificationUpdateIdentity> ListDeletedAliases
    {
      get { return m_listDeletedAliases; }
      set { m_listDeletedAliases = value; }
    }

    // alternative to ListDeleteSubObjectsWithAids
    [DataMember(Order = 16)]
    public Dictionary<int, KeyValuePair<int, int>> ListDeleteSubObjectsWithAids_Int
    {
      get { return m_listDeleteSubObjectsWithAids_Int; }
      set { m_listDeleteSubObjectsWithAids_Int = value; }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Returns an independent copy, as described at the copy constructor, with a new packet number.
    /// The source keeps its own PacketNumer.
    /// </summary>
    public NotificationUserPacket Clone()
    {
      var clone = new NotificationUserPacket(this);
      // The post-increment hands out the current counter value and then advances it. For example,
      // if the counter is 5, the clone gets 5 and the next Clone call gets 6.
      clone.PacketNumer = NextPacketNumber++;
      return clone;
    }
    #endregion
  }
}
