/*
 * Holds one system monitor event. It records the operation, the server object and sub-item it
 * touched, who made the change and from which computer, and the old and new values as strings.
 * Each int and Int64 id pair is filled with the same id; the int forms come from plain casts. The
 * remapped lists, local flag and transaction number go to the base class; Identity stays here.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor
{
   public class SystemMonitorUpdateArgs : UpdateEventArgs
   {
      public OperationType OperationType;
      public DateTime DateTimeStamp;
      public string User;

      [Obsolete("Please use the new ServerObjectId_Long property instead.")]
      public int ServerObjectId;

      public Int64 ServerObjectId_Long;

      public string ServerObjectPathName;

      [Obsolete("Please use the new OidOrAlias_Long property instead.")]
      public int OidOrAlias;

      public Int64 OidOrAlias_Long;

      public string OidPathName;

      public ObjectType Subobject;

      public PropertyId PropertyId;

      public AssociationId AssociationId;

      public string NewValue;

      public string OldValue;

      public string ComputerName;

      public string WindowsUserName;

      /// <summary>
      /// Null when SystemMonitor could not resolve the server object.
      /// </summary>
      public readonly Identity Identity;

      internal SystemMonitorUpdateArgs(Session session, List<PropertyId> remappedPiDs, List<AssociationId> remappedAiDs, bool local, Identity identity, int transactionNumber)
         : base(session, remappedPiDs, remappedAiDs, local, false, transactionNumber)
      {
         this.Identity = identity;
      }
   }
}
