using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
  /// <summary>
  /// Describes a CreateOperation
  /// </summary>
  [DataContract(Name = "RemodeledNotificationCreateSubObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
   
  public class RemodeledNotificationCreateSubObject
  {
    /// <summary>
    /// Default Constructor
    /// </summary>
    public RemodeledNotificationCreateSubObject()
    {
      // DataContractSerializer does not call this constructor, so on read NotificationUpdate is
      // set only from the message.
      NotificationUpdate = null;
    }

    /// <summary>
    /// generated ID for this child, to allow identification of for identification on the Client
    /// because there is not OID assigned yet - this one is defined on the server.
    /// </summary>
    [DataMember(Order=15)]
    public int SymbolicId { get; set;}

    [DataMember(Order = 15)]
    public int OID
    {
      get;
      set;
    }

    /// <summary>
    /// ToString reports ObjectType_Int, not this enum member.
    /// </summary>
    [DataMember(Order = 15)]
    [Obsolete]
    public ObjectType ObjectType
    {
      get;
      set;
    }

    /// <summary>
    /// For a update object, that has an parent Object and does not allow to KNOW it
    /// </summary>
    [DataMember(Order = 15)]
    public int ParentId
    {
      get;
      set;
    }
 
    [DataMember(Order = 15)]
    [Obsolete]
    public AssociationId AID
    {
        get;
        set;
    }

    /// <summary>
    /// used in case of NotificationUpdateSubObject
    /// </summary>
    [DataMember(Order = 15)]
    public NotificationUpdate NotificationUpdate
    {
      get;
      set;
    }

    /// <summary>
    /// ObjectType_Int and AID_Int are stored separately from the obsolete ObjectType and AID.
    /// Nothing in this class keeps the two forms in step; each is serialized exactly as set.
    /// </summary>
    [DataMember(Order = 16)]
    public int ObjectType_Int
    {
      get;
      set;
    }

    [DataMember(Order = 16)]
    public int AID_Int
    {
      get;
      set;
    }

    /// <summary>
    /// At Order 17 this follows all Order 15 and 16 members on the wire.
    /// </summary>
    [DataMember(Order = 17)]
    public int ParentObjectType
    {
      get;
      set;
    }

    
    /// <summary>
    /// Members sharing Order 19 are written alphabetically: LastUpdated, ObjectCreated,
    /// ServerVersion.
    /// </summary>
    [DataMember(Order = 19)]
    public double ServerVersion 
    {
      get;
      set;
    }

    [DataMember(Order = 19)]
    public DateTime LastUpdated 
    {
      get;
      set;
    }

    [DataMember(Order = 19)]
    public DateTime ObjectCreated 
    {
      get;
      set;
    }

    /// <summary>
    /// Builds a one-line description from the int forms of type and association. If an append
    /// throws, the text built so far is returned instead of an exception.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
        sb.AppendFormatSafe(" OID: '{0}',", OID);
        sb.AppendFormatSafe(" SymbolicId: '{0}',", SymbolicId);
        sb.AppendFormatSafe(" ParentId: '{0}',", ParentId);
        sb.AppendFormatSafe(" AID: '{0}',", AID_Int);
        sb.AppendFormatSafe(" ParentObjectType: '{0}',", ParentObjectType);
        sb.AppendFormatSafe(" NotificationUpdate: '{0}',", NotificationUpdate);
        sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion
        );
        sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
        sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
