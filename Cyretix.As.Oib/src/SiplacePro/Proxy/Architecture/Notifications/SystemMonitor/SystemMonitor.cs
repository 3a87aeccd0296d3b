/*
 * Converts change notifications for server objects into SystemMonitorUpdateArgs and raises them
 * through the Update event. The Process methods each build one event or more from a notification,
 * and each hands them to FireUpdate, which checks the started flag again and then calls the
 * subscribers, either directly or through the session's SendCallback. Start and Stop only flip a
 * volatile flag, and every Process method returns without work while it is false. When a
 * notification carries remodeled extensions, one event is raised for the main entry and then one
 * per extension, each listing the ids of the other entries.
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

    /// <summary>
    /// Keeps no state of its own apart from the session reference and the started flag; each
    /// Process call builds fresh args, so calls do not depend on one another beyond the flag.
    /// </summary>
    public class SystemMonitor : IDisposable, IProxy
    {
        /// <summary>
        /// Internal, so instances come only from inside the assembly with the session they report
        /// for; FireUpdate tolerates a null session by calling subscribers directly, while the
        /// Process methods that look up identities call the session without a check.
        /// </summary>
        internal SystemMonitor(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Supplies identity lookups, decides whether handlers are dispatched through SendCallback,
        /// and is passed into every SystemMonitorUpdateArgs.
        /// </summary>
        readonly Session _session;

        /// <summary>
        /// Volatile so that a Start or Stop on one thread is seen by the next flag read on the
        /// thread that processes notifications, without a lock.
        /// </summary>
        private volatile bool _started;

        /// <summary>
        /// The setter is private, so only Start and Stop change the flag; the Process methods and
        /// FireUpdate only read it.
        /// </summary>
        internal bool Started
        {
            get { return _started; }
            private set { _started = value; }
        }

        /// <summary>
        /// Releases nothing: it neither clears the started flag nor detaches Update subscribers, so
        /// a disposed instance keeps raising events if it was started.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// No events are produced for notifications that were processed before this call; there is
        /// no replay.
        /// </summary>
        public void Start()
        {
            Started = true;
        }

        /// <summary>
        /// Later Process calls return at their flag check, but an event whose FireUpdate already
        /// passed its own check can still reach subscribers after Stop returns.
        /// </summary>
        public void Stop()
        {
            Started = false;
        }

        /// <summary>
        /// Single exit point for every event. The flag is checked again here, so events built just
        /// before a Stop are dropped if Stop lands before this check.
        /// </summary>
        internal void FireUpdate(SystemMonitorUpdateArgs args)
        {
            // Wraps the whole dispatch so that an exception from a subscriber or from SendCallback
            // is logged and does not reach the notification processing that called the Process
            // method.
            try
            {
                //127842: just send event if started
                if (Started)
                {
                    // Copies the delegate into a local, so a subscriber detaching on another
                    // thread between the null check and the call cannot make the invocation hit
                    // null.
                    var handler = Update;
                    if (handler != null)
                    {
                        // When the session asks for it, the call is wrapped as a
                        // SendOrPostCallback and handed to the session instead of running on the
                        // current thread.
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            // The callback ignores its state argument and captures the handler and
                            // args, so subscribers get this monitor as sender and the same args
                            // object.
                            SendOrPostCallback eventHandlerCaller = a => handler.Invoke(this, args);
                            if (_session != null)
                            {
                                _session.SendCallback(eventHandlerCaller);
                            }
                        }
                        else
                        {
                            // Direct call on the caller's thread; with several subscribers, an
                            // exception from one stops the ones after it in the invocation list,
                            // and only the log line below records it.
                            handler.Invoke(this, args);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's full text, including its stack trace, goes into the message, and
                // it is not rethrown.
                Logger.DoLog("ISystemMonitor:FireUpdate callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises a single CreateObject event. The object id fills both the int and the long
        /// fields; for serverId 1234 all four id fields hold 1234, but only the _Long fields can
        /// carry a value beyond int range.
        /// </summary>
        internal void ProcessCreateObject(Identity ident, long serverId, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                //127842
                var systemMonitorUpdatargs = new SystemMonitorUpdateArgs(_session, null, null, local, ident, transactionNumber)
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
                // Without an identity the path name and Subobject are left as the constructor set
                // them.
                if (ident != null)
                {
                    systemMonitorUpdatargs.ServerObjectPathName = ident.FullTypePath;
                    systemMonitorUpdatargs.Subobject = ident.ObjectType;
                }
                // NewValue is taken after the identity branch, so for a known identity it carries
                // the created object's full type path.
                systemMonitorUpdatargs.NewValue = systemMonitorUpdatargs.ServerObjectPathName;

                FireUpdate(systemMonitorUpdatargs);
            }
        }

        /// <summary>
        /// Raises one CreateSubObject event for the main association and one more per remodeled
        /// extension, all sharing the same object ids, path, user and transaction number.
        /// </summary>
        internal void ProcessCreateSubObject(NotificationCreateSubObject create, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                // The main entry's association, reported in the first event and later added to the
                // lists the extension events get.
                var localAssociationId = (AssociationId)create.AID_Int;
                // Collects the association ids of the entries other than the one an event is
                // about, so each event can point to the rest of the same notification.
                var updatedAssociationIdList = new List<AssociationId>();

                // Looked up once and shared by all events of this notification.
                var identity = _session.GetIdentityNoRetry(create.ServerId_Long, true);
                // An unknown server object still produces events, with an empty path name instead
                // of null.
                var pathName = identity != null ? identity.FullTypePath : "";

                //127727: Create Alias...
                if (create.RemodeledNotificationCreateSubObjects != null)
                {
                    // Gathers the distinct extension association ids; duplicates are skipped, so
                    // extensions B, B, C give the list [B, C].
                    foreach (RemodeledNotificationCreateSubObject notifyExt in create.RemodeledNotificationCreateSubObjects)
                    {
                        var associationId = (AssociationId)notifyExt.AID_Int;
                        if (!updatedAssociationIdList.Contains(associationId))
                        {
                            updatedAssociationIdList.Add(associationId);
                        }
                    }
                }

                //127842
                var args = new SystemMonitorUpdateArgs(_session, null, updatedAssociationIdList, local, identity, transactionNumber)
                               {
                                   AssociationId = localAssociationId,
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
                                   ServerObjectPathName = pathName
                               };
                // The main event gets the extension ids only, e.g. main A with extensions B and C
                // gives [B, C].
                FireUpdate(args);
                // Added after the main event is raised so that the extension events also list the
                // main association; continuing the example the list becomes [B, C, A].
                updatedAssociationIdList.Add(localAssociationId);

                //127956: CreateSubObject with remodeled extension
                if (create.RemodeledNotificationCreateSubObjects != null)
                {
                    // One further event per extension, in list order, including duplicates.
                    foreach (RemodeledNotificationCreateSubObject notifyExt in create.RemodeledNotificationCreateSubObjects)
                    {
                        var localAssociationIdExt = (AssociationId)notifyExt.AID_Int;
                        // A copy per extension, so removing this extension's own id does not
                        // affect the list of the next one.
                        var refreshAssociationIdList = new List<AssociationId>(updatedAssociationIdList);
                        // Remove drops only the first match: with [B, C, A] extension B gets [C,
                        // A] and C gets [B, A]; if the main id also equals A as an extension, [A,
                        // A] loses one A and the event still lists A.
                        refreshAssociationIdList.Remove(localAssociationIdExt);
                        // Extension events reuse the notification's OID and server id and differ
                        // only in association and Subobject, which comes from the extension's own
                        // object type.
                        args = new SystemMonitorUpdateArgs(_session, null, refreshAssociationIdList, local, identity, transactionNumber)
                                   {
                                       AssociationId = localAssociationIdExt,
                                       OperationType = OperationType.CreateSubObject,
                                       OidOrAlias = create.OID,
                                       ServerObjectId = create.ServerId,
                                       OidOrAlias_Long = create.OID_Long,
                                       ServerObjectId_Long = create.ServerId_Long,
                                       Subobject = (ObjectType)notifyExt.ObjectType_Int,
                                       PropertyId = PropertyId.Undefined,
                                       User = proUser,
                                       WindowsUserName = strUserName,
                                       ComputerName = strComputerName,
                                       DateTimeStamp = DateTime.Now,
                                       ServerObjectPathName = pathName
                                   };
                        FireUpdate(args);
                    }
                }
            }
        }

        /// <summary>
        /// Raises a single DeleteObject event; the alias fields are fixed at 0, and the server id
        /// and path come only from the identity.
        /// </summary>
        internal void ProcessDeleteObject(Identity ident, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                //127842
                var systemMonitorUpdateArgs = new SystemMonitorUpdateArgs(_session, null, null, local, ident, transactionNumber)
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
                // With a null identity the server id, path and Subobject remain as the constructor
                // set them, and no other argument supplies an id.
                if (ident != null)
                {
                    // Both id fields come from the identity's long OID; the int field gets the
                    // narrowing cast.
                    systemMonitorUpdateArgs.ServerObjectId = (int)ident.OID_Long;
                    systemMonitorUpdateArgs.ServerObjectId_Long = ident.OID_Long;
                    systemMonitorUpdateArgs.ServerObjectPathName = ident.FullTypePath;
                    systemMonitorUpdateArgs.Subobject = ident.ObjectType;
                }
                // Copies the path into OidPathName too; done after the identity branch so it takes
                // the value just set.
                systemMonitorUpdateArgs.OidPathName = systemMonitorUpdateArgs.ServerObjectPathName;

                FireUpdate(systemMonitorUpdateArgs);
            }
        }

        /// <summary>
        /// Raises one DeleteSubObject event for the main association and one per remodeled
        /// extension; association lists are built exactly as in ProcessCreateSubObject.
        /// </summary>
        internal void ProcessDeleteSubObject(long serverId, long subId,
                                    string proUser, string strComputerName, string strUserName, AssociationId nAssociationId, bool local,
                                    ObjectType objectType,
                                    List<RemodeledNotificationDeleteSubObject> remodeledExtensions,
                                    int transactionNumber)
        {
            if (Started)
            {
                // Holds the other association ids of this notification, first for the main event
                // and then as the base for each extension's list.
                var updatedAssociationIdList = new List<AssociationId>();

                //127727: Delete Alias...
                var identity = _session.GetIdentityNoRetry(serverId, true);
                // Empty string when the server object is no longer known, so events are still
                // raised.
                var pathName = identity != null ? identity.FullTypePath : "";

                // Distinct extension association ids only; duplicate extensions contribute one
                // entry.
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationDeleteSubObject notifyExt in remodeledExtensions)
                    {
                        var associationId = (AssociationId)notifyExt.AID_Int;
                        if (!updatedAssociationIdList.Contains(associationId))
                        {
                            updatedAssociationIdList.Add(associationId);
                        }
                    }
                }

                //127842
                var args = new SystemMonitorUpdateArgs(_session, null, updatedAssociationIdList, local, identity, transactionNumber)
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
                                   ServerObjectPathName = pathName
                               };
                // The main event carries subId as its alias id and the caller's object type.
                FireUpdate(args);
                // Added only after the main event so that it appears solely in the extension
                // events' lists.
                updatedAssociationIdList.Add(nAssociationId);

                //127956: DeleteSubObject with remodeled extension
                if (remodeledExtensions != null)
                {
                    // Each extension event carries its own OID and object type, unlike the create
                    // case, where extension events keep the notification's OID.
                    foreach (RemodeledNotificationDeleteSubObject notifyExt in remodeledExtensions)
                    {
                        var localAssociationIdExt = (AssociationId)notifyExt.AID_Int;
                        // Copied before removing this extension's id so that the next iteration
                        // starts from the full list again.
                        var refreshAssociationIdList = new List<AssociationId>(updatedAssociationIdList);
                        refreshAssociationIdList.Remove(localAssociationIdExt);
                        args = new SystemMonitorUpdateArgs(_session, null, refreshAssociationIdList, local, identity, transactionNumber)
                                   {
                                       AssociationId = localAssociationIdExt,
                                       OperationType = OperationType.DeleteSubObject,
                                       ServerObjectId = (int)serverId,
                                       OidOrAlias = notifyExt.OID,
                                       ServerObjectId_Long = serverId,
                                       OidOrAlias_Long = notifyExt.OID_Long,
                                       Subobject = (ObjectType)notifyExt.ObjectType_Int,
                                       PropertyId = PropertyId.Undefined,
                                       User = proUser,
                                       WindowsUserName = strUserName,
                                       ComputerName = strComputerName,
                                       DateTimeStamp = DateTime.Now,
                                       ServerObjectPathName = pathName
                                   };
                        FireUpdate(args);
                    }
                }
            }
        }

        /// <summary>
        /// Raises one MoveObject event for the main association and one per remodeled extension.
        /// OldValue and NewValue hold the moved id and the target key as invariant-culture numbers,
        /// e.g. nOid 42 and nKeyTo 7 give "42" and "7".
        /// </summary>
        internal void ProcessMoveObject(long serverOid, long nOid, long nKeyTo,
                                        ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local,
                                        List<RemodeledNotificationMoveSubObject> remodeledExtensions,
                                        int transactionNumber)
        {
            if (Started)
            {
                // Filled with the distinct extension association ids before the main event, then
                // extended with the main id for the extension events.
                var updatedAssociationIdList = new List<AssociationId>();

                // Looked up once from serverOid and shared by every event of this move.
                var identity = _session.GetIdentityNoRetry(serverOid, true);
                var pathName = identity != null ? identity.FullTypePath : "";

                if (remodeledExtensions != null)
                {
                    // An empty list gives no entries, the same result as skipping the loop.
                    if (remodeledExtensions.Count > 0)
                    {
                        foreach (RemodeledNotificationMoveSubObject notifyExt in remodeledExtensions)
                        {
                            var associationId = (AssociationId)notifyExt.AID_Int;
                            if (!updatedAssociationIdList.Contains(associationId))
                            {
                                updatedAssociationIdList.Add(associationId);
                            }
                        }
                    }
                }

                //127842
                var args = new SystemMonitorUpdateArgs(_session, null, updatedAssociationIdList, local, identity, transactionNumber)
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
                                   ServerObjectPathName = pathName
                               };

                // The main event lists only extension association ids; the main id nAid is not in
                // its own list unless an extension shares it.
                FireUpdate(args);
                // Now the extension events below also list the main association.
                updatedAssociationIdList.Add(nAid);

                //127956: MoveObject with remodeled extension
                if (remodeledExtensions != null)
                {
                    // The extension events take OID, object type and target key from the
                    // extension, keeping the same server id, path and user fields.
                    foreach (RemodeledNotificationMoveSubObject notifyExt in remodeledExtensions)
                    {
                        var associationId = (AssociationId) notifyExt.AID_Int;
                        // A fresh copy per extension; removing from the shared list would also
                        // drop the id from the later events.
                        var refreshAssociationIdList = new List<AssociationId>(updatedAssociationIdList);
                        refreshAssociationIdList.Remove(associationId);
                        args = new SystemMonitorUpdateArgs(_session, null, refreshAssociationIdList, local, identity, transactionNumber)
                                   {
                                       AssociationId = associationId,
                                       OperationType = OperationType.MoveObject,
                                       ServerObjectId = (int)serverOid,
                                       OidOrAlias = notifyExt.OID,
                                       ServerObjectId_Long = serverOid,
                                       OidOrAlias_Long = notifyExt.OID_Long,
                                       Subobject = (ObjectType)notifyExt.ObjectType_Int,
                                       PropertyId = PropertyId.Undefined,
                                       OldValue = notifyExt.OID_Long.ToString(CultureInfo.InvariantCulture),
                                       NewValue = notifyExt.KeyTo.ToString(CultureInfo.InvariantCulture),
                                       User = proUser,
                                       WindowsUserName = strUserName,
                                       ComputerName = strComputerName,
                                       DateTimeStamp = DateTime.Now,
                                       ServerObjectPathName = pathName
                                   };
                        FireUpdate(args);
                    }
                }
            }
        }


        /// <summary>
        /// Raises one SwapObject event for the main association and one per remodeled extension;
        /// OldValue and NewValue hold the two swapped ids as invariant strings, e.g. 10 and 11 give
        /// "10" and "11".
        /// </summary>
        internal void ProcessSwapObject(long serverOid, long nOid, long nOid2, 
 ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local,
                                        List<RemodeledNotificationSwapSubObject> remodeledExtensions,
                                        int transactionNumber)
        {
            if (Started)
            {
                // One identity lookup for the server object; every event of the swap carries the
                // same path.
                var identity = _session.GetIdentityNoRetry(serverOid, true);
                var pathName = identity != null ? identity.FullTypePath : "";

                // Distinct extension association ids go in first; the main id is appended only
                // after the main event.
                var updatedAssociationIdList = new List<AssociationId>();

                // A null list raises only the main event; an empty list has the same effect.
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationSwapSubObject notifyExt in remodeledExtensions)
                    {
                        var associationId = (AssociationId)notifyExt.AID_Int;
                        if (!updatedAssociationIdList.Contains(associationId))
                        {
                            updatedAssociationIdList.Add(associationId);
                        }
                    }
                }

                //127842
                var args = new SystemMonitorUpdateArgs(_session, null, updatedAssociationIdList, local, identity, transactionNumber)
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
                                   ServerObjectPathName = pathName
                               };

                // The main event's association list holds the extension ids only.
                FireUpdate(args);
                // From here on the list also contains nAid, so each extension event points back to
                // the main association.
                updatedAssociationIdList.Add(nAid);

                //127956: SwapObject with remodeled extension
                if (remodeledExtensions != null)
                {
                    // Each extension event takes its two ids from OID_Long and OID2_Long, with the
                    // same invariant formatting.
                    foreach (RemodeledNotificationSwapSubObject notifyExt in remodeledExtensions)
                    {
                        var associationId = (AssociationId)notifyExt.AID_Int;
                        // Per-extension copy with its own id removed, so an event never lists its
                        // own association, apart from a duplicate of it.
                        var refreshAssociationIdList = new List<AssociationId>(updatedAssociationIdList);
                        refreshAssociationIdList.Remove(associationId);
                        args = new SystemMonitorUpdateArgs(_session, null, refreshAssociationIdList, local, identity, transactionNumber)
                                   {
                                       AssociationId = associationId,
                                       OperationType = OperationType.SwapObject,
                                       ServerObjectId = (int)serverOid,
                                       OidOrAlias = notifyExt.OID,
                                       ServerObjectId_Long = serverOid,
                                       OidOrAlias_Long = notifyExt.OID_Long,
                                       Subobject = (ObjectType)notifyExt.ObjectType_Int,
                                       PropertyId = PropertyId.Undefined,
                                       OldValue = notifyExt.OID_Long.ToString(CultureInfo.InvariantCulture),
                                       NewValue = notifyExt.OID2_Long.ToString(CultureInfo.InvariantCulture),
                                       User = proUser,
                                       WindowsUserName = strUserName,
                                       ComputerName = strComputerName,
                                       DateTimeStamp = DateTime.Now,
                                       ServerObjectPathName = pathName
                                   };
                        FireUpdate(args);
                    }
                }
            }
        }

        /// <summary>
        /// Raises a single event for an alias or user-text change; there is no extension fan-out.
        /// The operation type comes from the notification and is adjusted in the switch below,
        /// which decides what OldValue and NewValue hold.
        /// </summary>
        internal void ProcessUpdateAlias(NotificationUpdateIdentity update, string strOldName, int defaultIndex, string proUser,
                                         string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            //127556: Set Active...
            if (Started)
            {
                //127842
                Identity identity = _session.GetIdentityNoRetry(update.OID_Long, true);
                // NewValue starts as the alias name from the notification; the cases below can
                // overwrite it.
                var systemMonitorUpdateArgs = new SystemMonitorUpdateArgs(_session, null, null, local, identity, transactionNumber)
                                                 {
                                                     OperationType = (OperationType)update.OperationType_Int,
                                                     ServerObjectId = update.OID,
                                                     OidOrAlias = update.AliasID,
                                                     ServerObjectId_Long = update.OID_Long,
                                                     OidOrAlias_Long = update.AliasID_Long,
                                                     PropertyId = PropertyId.Undefined,
                                                     NewValue = update.AliasName
                                                 };
                // With no identity, path name and Subobject stay as the constructor set them.
                if (identity != null)
                {
                    systemMonitorUpdateArgs.ServerObjectPathName = identity.FullTypePath;
                    systemMonitorUpdateArgs.Subobject = identity.ObjectType;
                }

                // Operation types not listed keep the alias name as NewValue and leave OldValue
                // unset.
                switch (systemMonitorUpdateArgs.OperationType)
                {
                    // A rename reports the old name as OldValue and the new alias name as
                    // NewValue.
                    case OperationType.RenameAlias:
                        systemMonitorUpdateArgs.OldValue = strOldName;
                        break;
                    // A move clears the alias id in both fields and keeps the alias name as
                    // NewValue.
                    case OperationType.MoveAlias:
                        systemMonitorUpdateArgs.OidOrAlias = 0;
                        systemMonitorUpdateArgs.OidOrAlias_Long = 0;
                        systemMonitorUpdateArgs.OldValue = strOldName;
                        break;
                    // A delete reports the old name as NewValue, replacing the alias name from the
                    // notification.
                    case OperationType.DeleteAlias:
                        systemMonitorUpdateArgs.NewValue = strOldName;
                        break;
                    // Reported to subscribers as MoveAlias, with the default index as NewValue,
                    // e.g. 3 gives "3"; unlike the MoveAlias case the alias id is kept.
                    case OperationType.SetDefaultAlias:
                        systemMonitorUpdateArgs.OperationType = OperationType.MoveAlias;
                        systemMonitorUpdateArgs.OldValue = strOldName;
                        systemMonitorUpdateArgs.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                        break;
                    // Keeps its own type and, like SetDefaultAlias, reports the old name and the
                    // default index as OldValue and NewValue.
                    case OperationType.SetUserText:
                        systemMonitorUpdateArgs.OperationType = OperationType.SetUserText;
                        systemMonitorUpdateArgs.OldValue = strOldName;
                        systemMonitorUpdateArgs.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                        break;
                }
                // User and time fields are set after the switch, so every operation type carries
                // them.
                systemMonitorUpdateArgs.User = proUser;
                systemMonitorUpdateArgs.WindowsUserName = strUserName;
                systemMonitorUpdateArgs.ComputerName = strComputerName;
                systemMonitorUpdateArgs.DateTimeStamp = DateTime.Now;
                FireUpdate(systemMonitorUpdateArgs);
            }
        }


        /// <summary>
        /// Raises one UpdateObject event per packet, followed by one event per remodeled extension
        /// of that packet. Unlike the sub-object methods, the list handed to the args holds
        /// property ids, and the association list is null.
        /// </summary>
        internal void ProcessUpdateObject(NotificationUpdate update,
                                          string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                //127842
                var identity = _session.GetIdentityNoRetry(update.ServerId_Long, true);
                var pathName = identity != null ? identity.FullTypePath : "";
                // Each packet is handled independently, with its own property id list.
                foreach (NotificationUpdatePacket pkt in update.Packets)
                {
                    // Fresh per packet, so ids from one packet never appear in another packet's
                    // events.
                    var updatedPropertyIdList = new List<PropertyId>();

                    //127727: Update Alias...
                    if (pkt.RemodeledNotificationUpdatePackets != null)
                    {
                        // Distinct property ids of the packet's extensions; extensions Q, Q, R
                        // give [Q, R].
                        foreach (RemodeledNotificationUpdatePacket notifyExt in pkt.RemodeledNotificationUpdatePackets)
                        {
                            var propertyId = (PropertyId)notifyExt.PropertyId_Int;
                            if (!updatedPropertyIdList.Contains(propertyId))
                            {
                                updatedPropertyIdList.Add(propertyId);
                            }
                        }
                    }

                    //127842
var args = new SystemMonitorUpdateArgs(_session, updatedPropertyIdList, null, local, identity, transactionNumber)
                                   {
                                       OperationType = OperationType.UpdateObject,
                                       ServerObjectId = update.ServerId,
                                       OidOrAlias = update.OID,
                                       ServerObjectId_Long = update.ServerId_Long,
                                       OidOrAlias_Long = update.OID_Long,
                                       Subobject = (ObjectType)update.ObjectType_Int,
                                       PropertyId = (PropertyId)pkt.PropertyId_Int,
                                       User = proUser,
                                       WindowsUserName = strUserName,
                                       ComputerName = strComputerName,
                                       DateTimeStamp = DateTime.Now,
                                       ServerObjectPathName = pathName,
                                       OldValue = pkt.OldValue != null ? Logger.GetInvariantString(pkt.OldValue) : "",
                                       NewValue = pkt.NewValue != null ? Logger.GetInvariantString(pkt.NewValue) : ""
                                   };
                    // The main event for packet property P with extensions Q and R lists [Q, R].
                    FireUpdate(args);
                    // Appended after the main event, so the extension events list the packet's own
                    // property; in the example the list becomes [Q, R, P].
                    updatedPropertyIdList.Add((PropertyId)pkt.PropertyId_Int);

                    //127727: Update Alias...
                    if (pkt.RemodeledNotificationUpdatePackets != null)
                    {
                        // Continuing the example, extension Q gets [R, P] and R gets [Q, P];
                        // Remove drops only the first match.
                        foreach (RemodeledNotificationUpdatePacket notifyExt in pkt.RemodeledNotificationUpdatePackets)
                        {
                            var propertyId = (PropertyId)notifyExt.PropertyId_Int;
                            // Copied per extension so that removing one property id does not
                            // shorten the lists of the extensions after it.
                            var refreshPropertyIdList = new List<PropertyId>(updatedPropertyIdList);
                            refreshPropertyIdList.Remove(propertyId);
                            // The extension events keep the notification's ids and take property,
                            // object type and values from the extension.
                            args = new SystemMonitorUpdateArgs(_session, refreshPropertyIdList, null, local, identity, transactionNumber)
                                       {
                                           OperationType = OperationType.UpdateObject,
                                           ServerObjectId = update.ServerId,
                                           OidOrAlias = update.OID,
                                           ServerObjectId_Long = update.ServerId_Long,
                                           OidOrAlias_Long = update.OID_Long,
                                           Subobject = (ObjectType)notifyExt.ObjectType_Int,
                                           PropertyId = propertyId,
                                           User = proUser,
                                           WindowsUserName = strUserName,
                                           ComputerName = strComputerName,
                                           DateTimeStamp = DateTime.Now,
                                           ServerObjectPathName = pathName,
                                           OldValue = notifyExt.OldValue != null ? Logger.GetInvariantString(notifyExt.OldValue) : "",
                                           NewValue = notifyExt.NewValue != null ? Logger.GetInvariantString(notifyExt.NewValue) : ""
                                       };
                            // Each event takes its own DateTime.Now, so events from one
                            // notification can differ slightly in timestamp.
                            FireUpdate(args);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises one ImportObject event per overwritten identity, in list order. The list and its
        /// entries must not be null, because both are used without checks; an empty list raises
        /// nothing.
        /// </summary>
        internal void ProcessXMLOverwriteObject(List<Identity> overwrittenIdents, string proUser,
                                                string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            // Checked once before the loop; a Stop during the loop is still caught by FireUpdate's
            // own check.
            if (!Started)
            {
                return;
            }

            //127946: OverWrite...

            foreach (Identity identity in overwrittenIdents)
            {
                // Read directly from the identity, with no empty-string fallback as in the other
                // methods.
                var pathName = identity.FullTypePath;

                    //127842
                var systemMonitorUpdatargs = new SystemMonitorUpdateArgs(_session, null, null, local, identity, transactionNumber)
                                                 {
                                                     OperationType = OperationType.ImportObject,
                                                     ServerObjectId = (int)identity.OID_Long,
                                                     OidOrAlias = (int)identity.OID_Long,
                                                     ServerObjectId_Long = identity.OID_Long,
                                                     OidOrAlias_Long = identity.OID_Long,
                                                     Subobject = identity.ObjectType,
                                                     PropertyId = PropertyId.Undefined,
                                                     User = proUser,
                                                     WindowsUserName = strUserName,
                                                     ComputerName = strComputerName,
                                                     DateTimeStamp = DateTime.Now,
                                                     ServerObjectPathName = pathName,
                                                     OldValue = "",
                                                     NewValue = ""
                                                 };
                FireUpdate(systemMonitorUpdatargs);
            }
        }

        #region IProxy Member

        /// <summary>
        /// Reachable only through an IProxy reference, and returns null.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Raised only through FireUpdate, with this monitor as sender; subscribers may be called
        /// on the current thread or through the session's SendCallback.
        /// </summary>
        public event SystemMonitorUpdateEvent Update;
    }
}
