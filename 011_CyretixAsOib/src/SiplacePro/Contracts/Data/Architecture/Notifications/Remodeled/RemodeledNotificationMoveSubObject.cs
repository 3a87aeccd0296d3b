/*
 * Describes one moved sub-object for serialization: its OID and KeyTo, its type and association in
 * an obsolete enum form and an int form, and server version and timestamps. ToString formats these
 * into a log line from the int forms.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    /// <summary>
    /// Describes a MoveOperation
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
 
    public class RemodeledNotificationMoveSubObject
    {
      /// <summary>
      /// OID and KeyTo are public fields, not properties. They are still serialized because they
      /// carry DataMember, and they share Order 15 with the obsolete properties below.
      /// </summary>
      [DataMember(Order = 15)]
      public int OID;
      [DataMember(Order = 15)]
      public int KeyTo;

      /// <summary>
      /// Independent of ObjectType_Int; nothing here copies one value into the other.
      /// </summary>
      [DataMember(Order = 15)]
      [Obsolete]
      public ObjectType ObjectType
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
        // As in the other remodeled types, an exception during formatting is swallowed and the
        // partial string built so far is returned.
        try
        {
          sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
          sb.AppendFormatSafe(" OID: '{0}',", OID);
          sb.AppendFormatSafe(" KeyTo: '{0}',", KeyTo);
          sb.AppendFormatSafe(" AID: '{0}',", AID_Int);
          sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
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
