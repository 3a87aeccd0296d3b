/*
 * Turns server change notifications into SystemMonitorUpdateArgs and raises them through the
 * Update event. The notifications cover object and sub-object create, delete, move and swap, alias
 * changes, property updates and XML import overwrites. Each Process method does nothing unless
 * Start has run and Stop has not run since. When a notification carries remodeled extensions, one
 * event is raised for the main item and then one for each extension. Each of these events lists
 * the other item ids of the same notification as its remapped set. FireUpdate either invokes
 * handlers directly or hands them to the session's SendCallback, and it logs handler exceptions
 * instead of passing them on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor
{
   public class SystemMonitor : IDisposable, IProxy
   {
      /// <summary>
      /// Raised only while started and only through FireUpdate, so subscribers never see events
      /// from before Start or after Stop.
      /// </summary>
      public event SystemMonitorUpdateEvent Update;

      /// <summary>
      /// Set once by the constructor and used both for the dispatch decision and for identity
      /// lookups. ProcessCreateSubObject, the delete, move, swap, alias and update methods call
      /// GetIdentityNoRetry on it directly, so they require a non-null session.
      /// </summary>
      private Session _session;

      /// <summary>
      /// Volatile so that Start and Stop on one thread are seen by notification threads without a
      /// lock. Process methods check it, and FireUpdate checks it again, so a Stop between the two
      /// suppresses the event.
      /// </summary>
      private volatile bool _started;

      internal SystemMonitor(Session session)
      {
         this._session = session;
      }

      internal bool Started
      {
         get
         {
            return this._started;
         }
         private set
         {
            this._started = value;
         }
      }

      /// <summary>
      /// Releases nothing and leaves Started and the subscribed handlers as they were.
      /// </summary>
      public void Dispose()
      {
      }

      public void Start()
      {
         this.Started = true;
      }

      public void Stop()
      {
         this.Started = false;
      }

      /// <summary>
      /// Central raise point for every Process method, and the only place that reads Update.
      /// </summary>
      internal void FireUpdate(SystemMonitorUpdateArgs args)
      {
         // Nothing is raised when stopped or when no handler is subscribed.
         if (this.Started && this.Update != null)
         {
            try
            {
               // When the session asks for marshaling, the handler call is wrapped in a
               // SendOrPostCallback and given to SendCallback; otherwise handlers run
               // synchronously on the notification's thread.
               if (this._session != null && this._session.NeedSendOrPostCallback)
               {
                  // The delegate ignores its state argument and captures args, so the handlers
                  // receive the same args object that was built by the caller.
                  SendOrPostCallback postCallback = delegate(object a) { this.Update(this, args); };
                  this._session?.SendCallback(postCallback);
               }
               else
               {
                  this.Update(this, args);
               }
            }
            catch (Exception ex)
            {
               // Logged at error level and swallowed, so a failing subscriber does not stop the
               // Process method from raising its remaining events.
               Logger.DoLog("ISystemMonitor:FireUpdate callback got exception: " + ex, Logger.LogLevel.Error);
            }
         }
      }

      /// <summary>
      /// The server id fills both the object and the alias fields. The int fields are plain casts:
      /// in an unchecked context 4294967297 becomes 1, while the _Long fields keep the full value.
      /// </summary>
      internal void ProcessCreateObject(string sessionId, Identity ident, long serverId, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (this.Started)
         {
            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, null, local, ident, transactionNumber)
            {
               OperationType = OperationType.CreateObject,
               OidOrAlias = (int)serverId,
               ServerObjectId = (int)serverId,
               OidOrAlias_Long = serverId,
               ServerObjectId_Long = serverId,
               PropertyId = PropertyId.Undefined,
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now
            };
            // With a null identity the path name and Subobject keep their defaults, so NewValue
            // below is null too.
            if (ident != null)
            {
               args.ServerObjectPathName = ident.FullTypePath;
               args.Subobject = ident.ObjectType;
            }
            // Subscribers see the created object's type path as the new value.
            args.NewValue = args.ServerObjectPathName;
            this.FireUpdate(args);
         }
      }

      /// <summary>
      /// Raises one event for the main association and one for each remodeled extension. Example:
      /// main A with extensions B, C, B gives the main event the set [B, C]. Extension B then gets
      /// [C, A], extension C gets [B, A], and the duplicate B is raised again with [C, A].
      /// </summary>
      internal void ProcessCreateSubObject(string sessionId, NotificationCreateSubObject create, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (this.Started)
         {
            AssociationId aid1 = (AssociationId)create.AID_Int;
            List<AssociationId> remmpedAids = new List<AssociationId>();
            Identity identity = this._session.GetIdentityNoRetry(create.ServerId_Long, true);
            // An unresolved identity yields an empty path rather than null.
            string fullTypePath = identity != null ? identity.FullTypePath : "";
            // The first pass only collects distinct extension ids; no events are raised yet.
            if (create.RemodeledNotificationCreateSubObjects != null)
            {
               foreach (RemodeledNotificationCreateSubObject nsub in create.RemodeledNotificationCreateSubObjects)
               {
                  AssociationId aid2 = (AssociationId)nsub.AID_Int;
                  if (!remmpedAids.Contains(aid2))
                     remmpedAids.Add(aid2);
               }
            }
            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, remmpedAids, local, identity, transactionNumber)
            {
               AssociationId = aid1,
               OperationType = OperationType.CreateSubObject,
               OidOrAlias = create.OID,
               ServerObjectId = create.ServerId,
               OidOrAlias_Long = create.OID_Long,
               ServerObjectId_Long = create.ServerId_Long,
               Subobject = (ObjectType)create.ObjectType_Int,
               PropertyId = PropertyId.Undefined,
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now,
               ServerObjectPathName = fullTypePath
            };
            this.FireUpdate(args);
            // Added only after the main event is raised, so the main item's own id joins the set
            // used for the extension events.
            remmpedAids.Add(aid1);
            if (create.RemodeledNotificationCreateSubObjects != null)
            {
               foreach (RemodeledNotificationCreateSubObject nsub in create.RemodeledNotificationCreateSubObjects)
               {
                  AssociationId aid2 = (AssociationId)nsub.AID_Int;
                  // Each extension gets its own copy of the set without its own id. Remove drops
                  // just the first match, so an extension id equal to the main id keeps one of
                  // them.
                  List<AssociationId> remmpedAids2 = new List<AssociationId>(remmpedAids);
                  remmpedAids2.Remove(aid2);
                  SystemMonitorUpdateArgs nsubargs = new SystemMonitorUpdateArgs(this._session, null, remmpedAids2, local, identity, transactionNumber)
                  {
                     AssociationId = aid2,
                     OperationType = OperationType.CreateSubObject,
                     OidOrAlias = create.OID,
                     ServerObjectId = create.ServerId,
                     OidOrAlias_Long = create.OID_Long,
                     ServerObjectId_Long = create.ServerId_Long,
                     Subobject = (ObjectType)nsub.ObjectType_Int,
                     PropertyId = PropertyId.Undefined,
                     User = proUser,
                     WindowsUserName = strUserName,
                     ComputerName = strComputerName,
                     DateTimeStamp = DateTime.Now,
                     ServerObjectPathName = fullTypePath
                  };
                  this.FireUpdate(nsubargs);
               }
            }
         }
      }

      /// <summary>
      /// Reports the alias field as zero and takes the server id, path and type from the identity
      /// when there is one.
      /// </summary>
      internal void ProcessDeleteObject(string sessionId, Identity ident, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (this.Started)
         {
            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, null, local, ident, transactionNumber)
            {
               OperationType = OperationType.DeleteObject,
               OidOrAlias = 0,
               OidOrAlias_Long = 0,
               PropertyId = PropertyId.Undefined,
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now
            };
            if (ident != null)
            {
               args.ServerObjectId = (int)ident.OID_Long;
               args.ServerObjectId_Long = ident.OID_Long;
               args.ServerObjectPathName = ident.FullTypePath;
               args.Subobject = ident.ObjectType;
            }
            // The path is mirrored into OidPathName; both stay null when ident is null.
            args.OidPathName = args.ServerObjectPathName;
            this.FireUpdate(args);
         }
      }

      /// <summary>
      /// Same two-pass pattern as ProcessCreateSubObject. The main event carries subId as its alias
      /// id, each extension event carries the extension's own OID, and all of them carry serverId.
      /// </summary>
      internal void ProcessDeleteSubObject(string sessionId, long serverId, long subId, string proUser, string strComputerName, string strUserName, AssociationId nAssociationId, bool local, ObjectType objectType, List<RemodeledNotificationDeleteSubObject> remodeledExtensions, int transactionNumber)
      {
         if (this.Started)
         {
            List<AssociationId> remmpedAids = new List<AssociationId>();
            Identity identity = this._session.GetIdentityNoRetry(serverId, true);
            string fullTypePath = identity != null ? identity.FullTypePath : "";
            if (remodeledExtensions != null)
            {
               foreach (RemodeledNotificationDeleteSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid = (AssociationId)nsub.AID_Int;
                  if (!remmpedAids.Contains(aid))
                     remmpedAids.Add(aid);
               }
            }

            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, remmpedAids, local, identity, transactionNumber)
            {
               AssociationId = nAssociationId,
               OperationType = OperationType.DeleteSubObject,
               OidOrAlias = (int)subId,
               ServerObjectId = (int)serverId,
               OidOrAlias_Long = subId,
               ServerObjectId_Long = serverId,
               Subobject = objectType,
               PropertyId = PropertyId.Undefined,
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now,
               ServerObjectPathName = fullTypePath
            };
            this.FireUpdate(args);
            remmpedAids.Add(nAssociationId);
            if (remodeledExtensions != null)
            {
               foreach (RemodeledNotificationDeleteSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid2 = (AssociationId)nsub.AID_Int;
                  List<AssociationId> remmpedAids2 = new List<AssociationId>(remmpedAids);
                  remmpedAids2.Remove(aid2);
                  SystemMonitorUpdateArgs nsubargs = new SystemMonitorUpdateArgs(this._session, null, remmpedAids2, local, identity, transactionNumber)
                  {
                     AssociationId = aid2,
                     OperationType = OperationType.DeleteSubObject,
                     ServerObjectId = (int)serverId,
                     OidOrAlias = nsub.OID,
                     ServerObjectId_Long = serverId,
                     OidOrAlias_Long = nsub.OID_Long,
                     Subobject = (ObjectType)nsub.ObjectType_Int,
                     PropertyId = PropertyId.Undefined,
                     User = proUser,
                     WindowsUserName = strUserName,
                     ComputerName = strComputerName,
                     DateTimeStamp = DateTime.Now,
                     ServerObjectPathName = fullTypePath
                  };
                  this.FireUpdate(nsubargs);
               }
            }
         }
      }

      /// <summary>
      /// OldValue and NewValue carry the moved id and the target key as invariant strings. Example:
      /// nOid 42 and nKeyTo 7 give "42" and "7", and each extension uses its own OID_Long and KeyTo
      /// the same way.
      /// </summary>
      internal void ProcessMoveObject(string sessionId, long serverOid, long nOid, long nKeyTo, ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local, List<RemodeledNotificationMoveSubObject> remodeledExtensions, int transactionNumber)
      {
         if (this.Started)
         {
            List<AssociationId> remmpedAids = new List<AssociationId>();
            Identity identity = this._session.GetIdentityNoRetry(serverOid, true);
            string fullTypePath = identity != null ? identity.FullTypePath : "";
            // A null or empty extension list leaves the remapped set empty, so only the main event
            // is raised.
            if (remodeledExtensions != null && remodeledExtensions.Count > 0)
            {
               foreach (RemodeledNotificationMoveSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid = (AssociationId)nsub.AID_Int;
                  if (!remmpedAids.Contains(aid))
                     remmpedAids.Add(aid);
               }
            }

            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, remmpedAids, local, identity, transactionNumber)
            {
               AssociationId = nAid,
               OperationType = OperationType.MoveObject,
               ServerObjectId = (int)serverOid,
               OidOrAlias = (int)nOid,
               ServerObjectId_Long = serverOid,
               OidOrAlias_Long = nOid,
               Subobject = ot,
               PropertyId = PropertyId.Undefined,
               OldValue = nOid.ToString(CultureInfo.InvariantCulture),
               NewValue = nKeyTo.ToString(CultureInfo.InvariantCulture),
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now,
               ServerObjectPathName = fullTypePath
            };
            this.FireUpdate(args);
            // From here on this follows the same per-extension copy-and-remove as
            // ProcessCreateSubObject.
            remmpedAids.Add(nAid);
            if (remodeledExtensions != null)
            {
               foreach (RemodeledNotificationMoveSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid2 = (AssociationId)nsub.AID_Int;
                  List<AssociationId> remmpedAids2 = new List<AssociationId>(remmpedAids);
                  remmpedAids2.Remove(aid2);
                  SystemMonitorUpdateArgs nsubargs = new SystemMonitorUpdateArgs(this._session, null, remmpedAids2, local, identity, transactionNumber)
                  {
                     AssociationId = aid2,
                     OperationType = OperationType.MoveObject,
                     ServerObjectId = (int)serverOid,
                     OidOrAlias = nsub.OID,
                     ServerObjectId_Long = serverOid,
                     OidOrAlias_Long = nsub.OID_Long,
                     Subobject = (ObjectType)nsub.ObjectType_Int,
                     PropertyId = PropertyId.Undefined,
                     OldValue = nsub.OID_Long.ToString(CultureInfo.InvariantCulture),
                     NewValue = nsub.KeyTo.ToString(CultureInfo.InvariantCulture),
                     User = proUser,
                     WindowsUserName = strUserName,
                     ComputerName = strComputerName,
                     DateTimeStamp = DateTime.Now,
                     ServerObjectPathName = fullTypePath
                  };
                  this.FireUpdate(nsubargs);
               }
            }
         }
      }

      /// <summary>
      /// Same two-pass pattern as ProcessMoveObject, but NewValue holds the second swapped id
      /// instead of a target key.
      /// </summary>
      internal void ProcessSwapObject(string sessionId, long serverOid, long nOid, long nOid2, ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local, List<RemodeledNotificationSwapSubObject> remodeledExtensions, int transactionNumber)
      {
         if (this.Started)
         {
            Identity identity = this._session.GetIdentityNoRetry(serverOid, true);
            string fullTypePath = identity != null ? identity.FullTypePath : "";
            List<AssociationId> remmpedAids = new List<AssociationId>();
            if (remodeledExtensions != null)
            {
               foreach (RemodeledNotificationSwapSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid = (AssociationId)nsub.AID_Int;
                  if (!remmpedAids.Contains(aid))
                     remmpedAids.Add(aid);
               }
            }

            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, remmpedAids, local, identity, transactionNumber)
            {
               AssociationId = nAid,
               OperationType = OperationType.SwapObject,
               ServerObjectId = (int)serverOid,
               OidOrAlias = (int)nOid,
               ServerObjectId_Long = serverOid,
               OidOrAlias_Long = nOid,
               Subobject = ot,
               PropertyId = PropertyId.Undefined,
               OldValue = nOid.ToString(CultureInfo.InvariantCulture),
               NewValue = nOid2.ToString(CultureInfo.InvariantCulture),
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now,
               ServerObjectPathName = fullTypePath
            };
            this.FireUpdate(args);
            // Each extension event below reports its own OID_Long and OID2_Long pair.
            remmpedAids.Add(nAid);
            if (remodeledExtensions != null)
            {
               foreach (RemodeledNotificationSwapSubObject nsub in remodeledExtensions)
               {
                  AssociationId aid = (AssociationId)nsub.AID_Int;
                  List<AssociationId> remmpedAids2 = new List<AssociationId>(remmpedAids);
                  remmpedAids2.Remove(aid);
                  SystemMonitorUpdateArgs nsubargs = new SystemMonitorUpdateArgs(this._session, null, remmpedAids2, local, identity, transactionNumber)
                  {
                     AssociationId = aid,
                     OperationType = OperationType.SwapObject,
                     ServerObjectId = (int)serverOid,
                     OidOrAlias = nsub.OID,
                     ServerObjectId_Long = serverOid,
                     OidOrAlias_Long = nsub.OID_Long,
                     Subobject = (ObjectType)nsub.ObjectType_Int,
                     PropertyId = PropertyId.Undefined,
                     OldValue = nsub.OID_Long.ToString(CultureInfo.InvariantCulture),
                     NewValue = nsub.OID2_Long.ToString(CultureInfo.InvariantCulture),
                     User = proUser,
                     WindowsUserName = strUserName,
                     ComputerName = strComputerName,
                     DateTimeStamp = DateTime.Now,
                     ServerObjectPathName = fullTypePath
                  };
                  this.FireUpdate(nsubargs);
               }
            }
         }
      }

      /// <summary>
      /// The operation type comes from the notification, and the switch then adjusts the values.
      /// For types not listed, NewValue stays the alias name and OldValue stays null.
      /// </summary>
      internal void ProcessUpdateAlias(string sessionId, NotificationUpdateIdentity update, string strOldName, int defaultIndex, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (this.Started)
         {
            Identity identity = this._session.GetIdentityNoRetry(update.OID_Long, true);
            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, null, local, identity, transactionNumber)
            {
               OperationType = (OperationType)update.OperationType_Int,
               ServerObjectId = update.OID,
               OidOrAlias = update.AliasID,
               ServerObjectId_Long = update.OID_Long,
               OidOrAlias_Long = update.AliasID_Long,
               PropertyId = PropertyId.Undefined,
               NewValue = update.AliasName
            };
            // Without an identity, the path name and Subobject keep their defaults.
            if (identity != null)
            {
               args.ServerObjectPathName = identity.FullTypePath;
               args.Subobject = identity.ObjectType;
            }
            switch (args.OperationType)
            {
               case OperationType.RenameAlias:
                  args.OldValue = strOldName;
                  break;
               case OperationType.MoveAlias:
                  // A moved alias is reported with a zero alias id; the old name goes in OldValue.
                  args.OidOrAlias = 0;
                  args.OidOrAlias_Long = 0;
                  args.OldValue = strOldName;
                  break;
               case OperationType.DeleteAlias:
                  // For a deletion the removed name goes in NewValue and OldValue stays null.
                  args.NewValue = strOldName;
                  break;
               case OperationType.SetDefaultAlias:
                  // Reported as MoveAlias, with the default index as NewValue: defaultIndex 3
                  // gives "3".
                  args.OperationType = OperationType.MoveAlias;
                  args.OldValue = strOldName;
                  args.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                  break;
               case OperationType.SetUserText:
                  // Also carries the old name and the default index as a string, with the type
                  // unchanged.
                  args.OperationType = OperationType.SetUserText;
                  args.OldValue = strOldName;
                  args.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                  break;
            }
            // User and time fields are set after the switch because they are not in the
            // initializer above.
            args.User = proUser;
            args.WindowsUserName = strUserName;
            args.ComputerName = strComputerName;
            args.DateTimeStamp = DateTime.Now;
            this.FireUpdate(args);
         }
      }

      /// <summary>
      /// Each packet yields a main event plus one per remodeled sub-packet; update.Packets must be
      /// non-null for the foreach. Example: packet P with sub-packets Q and R gives P the set [Q,
      /// R]. Q then gets [R, P] and R gets [Q, P].
      /// </summary>
      internal void ProcessUpdateObject(string sessionId, NotificationUpdate update, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (this.Started)
         {
            Identity identity = this._session.GetIdentityNoRetry(update.ServerId_Long, true);
            string fullTypePath = identity != null ? identity.FullTypePath : "";
            foreach (NotificationUpdatePacket packet in update.Packets)
            {
               List<PropertyId> remmpedPids = new List<PropertyId>();
               if (packet.RemodeledNotificationUpdatePackets != null)
               {
                  foreach (RemodeledNotificationUpdatePacket nupacket in packet.RemodeledNotificationUpdatePackets)
                  {
                     PropertyId pid = (PropertyId)nupacket.PropertyId_Int;
                     if (!remmpedPids.Contains(pid))
                        remmpedPids.Add(pid);
                  }
               }

               // The remapped set goes in the property-id slot and the association slot is null.
               // Null old or new values become empty strings; others are formatted by
               // Logger.GetInvariantString.
               SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, remmpedPids, null, local, identity, transactionNumber)
               {
                  OperationType = OperationType.UpdateObject,
                  ServerObjectId = update.ServerId,
                  OidOrAlias = update.OID,
                  ServerObjectId_Long = update.ServerId_Long,
                  OidOrAlias_Long = update.OID_Long,
                  Subobject = (ObjectType)update.ObjectType_Int,
                  PropertyId = (PropertyId)packet.PropertyId_Int,
                  User = proUser,
                  WindowsUserName = strUserName,
                  ComputerName = strComputerName,
                  DateTimeStamp = DateTime.Now,
                  ServerObjectPathName = fullTypePath,
                  OldValue = packet.OldValue != null ? Logger.GetInvariantString(packet.OldValue) : "",
                  NewValue = packet.NewValue != null ? Logger.GetInvariantString(packet.NewValue) : ""
               };
               this.FireUpdate(args);
               // Added after the main event is raised, so the extension events can list the main
               // packet's property.
               remmpedPids.Add((PropertyId)packet.PropertyId_Int);
               if (packet.RemodeledNotificationUpdatePackets != null)
               {
                  foreach (RemodeledNotificationUpdatePacket nupacket in packet.RemodeledNotificationUpdatePackets)
                  {
                     PropertyId pid = (PropertyId)nupacket.PropertyId_Int;
                     List<PropertyId> remmpedPids2 = new List<PropertyId>(remmpedPids);
                     remmpedPids2.Remove(pid);
                     SystemMonitorUpdateArgs nuargs = new SystemMonitorUpdateArgs(this._session, remmpedPids2, null, local, identity, transactionNumber)
                     {
                        OperationType = OperationType.UpdateObject,
                        ServerObjectId = update.ServerId,
                        OidOrAlias = update.OID,
                        ServerObjectId_Long = update.ServerId_Long,
                        OidOrAlias_Long = update.OID_Long,
                        Subobject = (ObjectType)nupacket.ObjectType_Int,
                        PropertyId = pid,
                        User = proUser,
                        WindowsUserName = strUserName,
                        ComputerName = strComputerName,
                        DateTimeStamp = DateTime.Now,
                        ServerObjectPathName = fullTypePath,
                        OldValue = nupacket.OldValue != null ? Logger.GetInvariantString(nupacket.OldValue) : "",
                        NewValue = nupacket.NewValue != null ? Logger.GetInvariantString(nupacket.NewValue) : ""
                     };
                     this.FireUpdate(nuargs);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Raises one ImportObject event per overwritten identity, with empty old and new values. The
      /// list and every entry in it are dereferenced, so neither may be null.
      /// </summary>
      internal void ProcessXMLOverwriteObject(string sessionId, List<Identity> overwrittenIdents, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
      {
         if (!this.Started)
            return;
         foreach (Identity overwrittenIdent in overwrittenIdents)
         {
            string fullTypePath = overwrittenIdent.FullTypePath;
            SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(this._session, null, null, local, overwrittenIdent, transactionNumber)
            {
               OperationType = OperationType.ImportObject,
               ServerObjectId = (int)overwrittenIdent.OID_Long,
               OidOrAlias = (int)overwrittenIdent.OID_Long,
               ServerObjectId_Long = overwrittenIdent.OID_Long,
               OidOrAlias_Long = overwrittenIdent.OID_Long,
               Subobject = overwrittenIdent.ObjectType,
               PropertyId = PropertyId.Undefined,
               User = proUser,
               WindowsUserName = strUserName,
               ComputerName = strComputerName,
               DateTimeStamp = DateTime.Now,
               ServerObjectPathName = fullTypePath,
               OldValue = "",
               NewValue = ""
            };
            this.FireUpdate(args);
         }
      }

      #region IProxy Members

      /// <summary>
      /// No underlying proxy object is exposed for this class.
      /// </summary>
      object IProxy.GetProxy()
      {
         return null;
      }

      #endregion



   }
}
