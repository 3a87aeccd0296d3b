/*
 * Describes one deleted sub-object for serialization: its OID, its type and association in both an
 * obsolete enum form and an int form, its parent id and parent type, and server version and
 * timestamps. ToString builds a one-line log string from the int forms and the remaining values.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    /// <summary>
    ///  Describes a DeleteOperation
    /// </summary>
    [DataContract(Name = "RemodeledNotificationDeleteSubObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
   
    [KnownType(typeof(int))]
    [KnownType(typeof(string))]
    [KnownType(typeof(double))]
    public class RemodeledNotificationDeleteSubObject
    {
      [DataMember(Order = 15)]
      public int OID
      {
        get;
        set;
      }

      /// <summary>
      /// This enum property and ObjectType_Int are separate auto-properties, so setting one leaves
      /// the other unchanged. ToString reports only ObjectType_Int.
      /// </summary>
      [DataMember(Order = 15)]
      [Obsolete]
      public ObjectType ObjectType
      {
          get;
          set;
      }

      /// <summary>
      /// Stored independently of AID_Int in the same way, and ToString shows only AID_Int.
      /// </summary>
      [DataMember(Order = 15)]
      [Obsolete]
      public AssociationId AID
      {
          get;
          set;
      }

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

      [DataMember(Order = 17)]
      public int ParentId
      {
        get;
        set;
      }

      [DataMember(Order = 17)]
      public int ParentObjectType
      {
        get;
        set;
      }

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

      public override string ToString()
      {
        var sb = new StringBuilder();
        // Any exception while formatting is swallowed and the text built so far is returned. If
        // the ParentId step threw, for example, the result would end after the AID entry.
        try
        {
          sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
          sb.AppendFormatSafe(" OID: '{0}',", OID);
          sb.AppendFormatSafe(" AID: '{0}',", AID_Int);
          sb.AppendFormatSafe(" ParentId: '{0}',", ParentId);
          sb.AppendFormatSafe(" ParentObjectType: '{0}',", ParentObjectType);
          sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
          sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
          sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
        }
        catch
        {
        }
        // Each entry ends with a comma, including the last, so the result always has a trailing
        // comma when every step succeeds.
        return sb.ToString();
      }
    }
}
