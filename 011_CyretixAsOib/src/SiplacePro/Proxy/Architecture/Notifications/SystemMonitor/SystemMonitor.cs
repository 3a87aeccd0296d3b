/*
 * Turns server change notifications into SystemMonitorUpdateArgs and raises them through the
 * Update event. Each Process method does nothing unless Start has been called since construction
 * or the last Stop. When it runs, it fills in who made the change and when, and resolves the
 * top-level object's Identity through the session. It then hands the args to FireUpdate, which
 * either queues the handler call through the session's callback mechanism or calls the handlers
 * directly. For create, delete, move and swap of subobjects, and for property updates, one event
 * is raised for the primary association or property and then one per remodeled extension. Each of
 * these events carries the ids of the related events raised alongside it. Dispose only drops the
 * session reference.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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
    ///  
    ///  When subscribing for SystemMonitorUpdates from the Notifications-Object, this event gives information about changes
    ///  made to the data of the server.
    ///  
    /// </summary>
    public class SystemMonitor : IDisposable, IProxy
    {
        #region IProxy Members

        /// <summary>
        /// Explicit IProxy implementation, so it is reachable only through an IProxy reference; it
        /// always returns null because there is no underlying proxy object behind this monitor.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Shared by every member: it is passed into each SystemMonitorUpdateArgs, used for
        /// identity lookups, and decides in FireUpdate whether handlers are queued or called
        /// directly. Dispose sets it to null.
        /// </summary>
        private Session _session;

        #region Constructors ---------------------------------------------
        /// <summary>
        /// Starts in the stopped state, because Started defaults to false, so no events are raised
        /// until Start is called.
        /// </summary>
        internal SystemMonitor(Session session)
        {
            _session = session;
        }
        #endregion

        #region Interface --------------------------------------------------
        /// <summary>
        /// Gate checked by FireUpdate and at the top of every Process method; while false, incoming
        /// notifications are dropped rather than buffered, so nothing received before Start is
        /// replayed later.
        /// </summary>
        internal bool Started { get; private set; }

        /// <summary>
        /// Only clears the session reference; it neither stops the monitor nor removes Update
        /// subscribers, so a started monitor keeps raising events, and FireUpdate then takes the
        /// direct-call path.
        /// </summary>
        public void Dispose()
        {
            _session = null;
        }

        /// <summary>
        /// Enables event delivery for notifications processed from now on; calling it twice has no
        /// further effect.
        /// </summary>
        public void Start()
        {
            Started = true;
        }

        /// <summary>
        /// Disables delivery; subscribers stay attached and receive events again after the next
        /// Start.
        /// </summary>
        public void Stop()
        {
            Started = false;
        }

        /// <summary>
        /// Delivers one args object to the Update subscribers, but only while started and only when
        /// at least one handler is attached. Each Process method calls this once per event it
        /// builds, in the order primary event first, then extensions.
        /// </summary>
        internal void FireUpdate(SystemMonitorUpdateArgs args)
        {
            try
            {
                if (Started)
                {
                    if (Update != null)
                    {
                        // With a session that asks for callbacks, the handler invocation is
                        // wrapped in a delegate and handed to the session. The handler then runs
                        // when the session executes that callback, not necessarily during this
                        // call.
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            // Because we are not allowed to call GetObject or other functions even if are 
                            // constructed with that object itself!! As that might lead to a dead-lock (test with the c# scripting), 
                            // we create first the object and that may queue for itself a new call back but we are done after that.
                            SendOrPostCallback callback = delegate(object arg) { Update(this, args); };
                            if (_session != null)
                            {
                                _session.SendCallback(callback);
                            }
                        }
                        else
                        {
                            //For scripting path(level 1+) since no callbacks are allowed we call it without any check
                            Update(this, args);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown synchronously here, either by SendCallback or by a directly
                // invoked handler, are logged at Error level and swallowed, so notification
                // processing continues. With a multicast event, a throwing handler prevents the
                // handlers after it in the invocation list from running.
                Logger.DoLog("ISystemMonitor:FireUpdate callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region Event for Updates --------------------------------------------
        /// <summary>
        /// Raised once per SystemMonitorUpdateArgs built by the Process methods, with this monitor
        /// as sender; nothing is raised while stopped or when no handler is attached.
        /// </summary>
        public event SystemMonitorUpdateEvent Update;



        /// <summary>
        /// For a created top-level object, serverId is both the server object id and the
        /// OidOrAlias, and the single event carries no remapped property or association ids.
        /// </summary>
        internal void ProcessCreateObject(string sessionId, Identity ident, int serverId, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                //The packet was send by "this"! -> mine == true or an external trigger! 
                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, null,local,ident, transactionNumber)
                {
                    OperationType = OperationType.CreateObject,
                    ServerObjectId = serverId,
                    OidOrAlias = serverId,
                    PropertyId = PropertyId.Undefined,
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                };

                // With a null identity the path name stays null and Subobject keeps its default
                // value; the event is still raised.
                if (ident != null)
                {
                    args.ServerObjectPathName = ident.FullTypePath;
                    args.Subobject = ident.ObjectType;
                }

                // Copied after the identity block, so NewValue is the full type path of the
                // created object, or null when no identity was given.
                args.NewValue = args.ServerObjectPathName;

                FireUpdate(args);
            }
        }

        /// <summary>
        /// Raises one CreateSubObject event for the primary association, then one for each
        /// remodeled extension. All of them share the top-level server id, identity and path name,
        /// and each one lists the association ids of the others.
        /// </summary>
        internal void ProcessCreateSubObject(string sessionId, NotificationCreateSubObject create, string proUser, string strComputerName, string strUserName, bool local,int transactionNumber)
        {
            if (Started)
            {
                // The wire value is an int and is cast to the enum without a range check, so an
                // unknown number becomes an undefined AssociationId value rather than an error.
                AssociationId aid = (AssociationId)create.AID_Int;
                List<AssociationId> remappedAiDs = new List<AssociationId>();
                // Looks up the top-level object by server id; a null result leads to an empty path
                // name and a null Identity on every event raised here.
                Identity identity = _session.GetIdentityNoRetry(create.ServerId, true);

                var serverPathName = identity != null ? identity.FullTypePath : "";

                // Collects the distinct association ids of the extensions before anything is
                // fired, so the primary event can already list all of them.
                if (create.RemodeledNotificationCreateSubObjects != null)
                {
                    foreach (RemodeledNotificationCreateSubObject cso in create.RemodeledNotificationCreateSubObjects)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        if (!remappedAiDs.Contains(subaid))
                        {
                            remappedAiDs.Add(subaid);
                        }
                    }
                }

                // Send the create subobject
                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, remappedAiDs,local, identity, transactionNumber)
                {
                    AssociationId = aid,
                    OperationType = OperationType.CreateSubObject,
                    ServerObjectId = create.ServerId,
                    OidOrAlias = create.OID,
                    Subobject = (ObjectType)create.ObjectType_Int,
                    PropertyId = PropertyId.Undefined,
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                    ServerObjectPathName = serverPathName
                };

                // The primary event is raised before any extension event, so subscribers see the
                // original association first.
                FireUpdate(args);
                // Adding the primary id only after it has been fired means the primary event's
                // list holds just the extension ids, while every extension event built below also
                // lists the primary.
                remappedAiDs.Add(aid);

                // Send the create subobjects, counteract method call overwrite
                if (create.RemodeledNotificationCreateSubObjects != null)
                {
                    foreach (RemodeledNotificationCreateSubObject cso in create.RemodeledNotificationCreateSubObjects)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        // Each extension gets a fresh copy minus its own id. For example, with
                        // primary A1 and extensions A2 and A3, the primary lists [A2, A3], A2
                        // lists [A3, A1] and A3 lists [A2, A1]. Remove drops only the first match,
                        // so an extension id equal to the primary still appears once.
                        List<AssociationId> newRemappedAids = new List<AssociationId>(remappedAiDs);
                        newRemappedAids.Remove(subaid);

                        // Extension events keep the top-level server id and path but take the OID
                        // and object type from the extension itself.
                        SystemMonitorUpdateArgs subargs = new SystemMonitorUpdateArgs(_session, null, newRemappedAids, local,
                            identity, transactionNumber)
                        {
                            AssociationId = subaid,
                            OperationType = OperationType.CreateSubObject,
                            ServerObjectId = create.ServerId,
                            OidOrAlias = cso.OID,
                            Subobject = (ObjectType)cso.ObjectType_Int,
                            PropertyId = PropertyId.Undefined,
                            User = proUser,
                            WindowsUserName = strUserName,
                            ComputerName = strComputerName,
                            DateTimeStamp = DateTime.Now,
                            ServerObjectPathName = serverPathName
                        };

                        FireUpdate(subargs);
                    }
                }

            }
        }
        #region method processDeleteObject1
        /// <summary>
        /// For a deleted top-level object, OidOrAlias is fixed at 0. The server object id, path and
        /// type come only from ident, so with a null ident they stay at their defaults.
        /// </summary>
        internal void ProcessDeleteObject(string sessionId, Identity ident, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, null,local,ident, transactionNumber)
                {
                    OperationType = OperationType.DeleteObject,
                    OidOrAlias = 0,
                    PropertyId = PropertyId.Undefined,
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                };

                if (ident != null)
                {
                    args.ServerObjectId = ident.OID;
                    args.ServerObjectPathName = ident.FullTypePath;
                    args.Subobject = ident.ObjectType;
                }
                // OidPathName mirrors the server path name, which is null when no identity was
                // given.
                args.OidPathName = args.ServerObjectPathName;

                FireUpdate(args);
            }
        }
        #endregion
        #region method processDeleteSubObject
        /// <summary>
        /// Same primary-then-extensions scheme as subobject creation, but every field of the
        /// primary event comes from the arguments instead of a notification object, and the
        /// extensions are passed in as a list that may be null.
        /// </summary>
        internal void ProcessDeleteSubObject(string sessionId, int serverId, int subId, string proUser, string strComputerName, string strUserName, AssociationId nAssociationId, bool local, ObjectType objectType, List<RemodeledNotificationDeleteSubObject> remodeledExtensions, int transactionNumber)
        {
            if (Started)
            {
                List<AssociationId> remappedAiDs = new List<AssociationId>();
                Identity identity = _session.GetIdentityNoRetry(serverId, true);
                String serverPathName = identity != null ? identity.FullTypePath : "";

                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationDeleteSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        if (!remappedAiDs.Contains(subaid))
                        {
                            remappedAiDs.Add(subaid);
                        }
                    }
                }

                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, remappedAiDs,local,identity, transactionNumber)
                {
                    AssociationId = nAssociationId,
                    OperationType = OperationType.DeleteSubObject,
                    ServerObjectId = serverId,
                    OidOrAlias = subId,
                    Subobject = objectType,
                    PropertyId = PropertyId.Undefined,
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                    ServerObjectPathName = serverPathName
                };

                // Fired before nAssociationId is appended, so the primary event lists only the
                // extension association ids.
                FireUpdate(args);
                // From here on the shared list also holds the primary id, so each extension event
                // below includes it.
                remappedAiDs.Add(nAssociationId);

                // Send the remapped monitoring information
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationDeleteSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        List<AssociationId> newRemappedAids = new List<AssociationId>(remappedAiDs);
                        newRemappedAids.Remove(subaid);

                        SystemMonitorUpdateArgs subargs = new SystemMonitorUpdateArgs(_session, null, newRemappedAids,
                            local, identity, transactionNumber)
                        {
                            AssociationId = subaid,
                            OperationType = OperationType.DeleteSubObject,
                            ServerObjectId = serverId,
                            OidOrAlias = cso.OID,
                            Subobject = (ObjectType)cso.ObjectType_Int,
                            PropertyId = PropertyId.Undefined,
                            User = proUser,
                            WindowsUserName = strUserName,
                            ComputerName = strComputerName,
                            DateTimeStamp = DateTime.Now,
                            ServerObjectPathName = serverPathName
                        };

                        FireUpdate(subargs);
                    }
                }
            }
        }
        #endregion
        #region method processMoveObject
        /// <summary>
        /// MoveObject events record the moved OID as OldValue and the target key as NewValue, both
        /// as invariant-culture strings. For example, nOid 12 and nKeyTo 3 give "12" and "3".
        /// Extensions are reported the same way using their own OID and KeyTo.
        /// </summary>
        internal void ProcessMoveObject(string sessionId, int serverOid, int nOid, int nKeyTo, ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local, List<RemodeledNotificationMoveSubObject> remodeledExtensions, int transactionNumber)
        {
            if (Started)
            {
                List<AssociationId> remappedAiDs = new List<AssociationId>();
                Identity identity = _session.GetIdentityNoRetry(serverOid, true);
                String serverPathName = identity != null ? identity.FullTypePath : "";

                // Search for remapped Aid
                if (remodeledExtensions != null && remodeledExtensions.Count > 0)
                {
                    foreach (RemodeledNotificationMoveSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        if (!remappedAiDs.Contains(subaid))
                        {
                            remappedAiDs.Add(subaid);
                        }
                    }
                }

                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, remappedAiDs, local, identity, transactionNumber)
                {
                    AssociationId = nAid,
                    OperationType = OperationType.MoveObject,
                    ServerObjectId = serverOid,
                    OidOrAlias = nOid,
                    Subobject = ot,
                    PropertyId = PropertyId.Undefined,
                    OldValue = nOid.ToString(CultureInfo.InvariantCulture),
                    NewValue = nKeyTo.ToString(CultureInfo.InvariantCulture),
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                    ServerObjectPathName = serverPathName
                };

                // Raised with the distinct extension ids only; the primary id is added afterwards
                // for the extension events.
                FireUpdate(args);
                remappedAiDs.Add(nAid);

                // Send the remapped monitoring information
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationMoveSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        // Copy per extension with its own id removed, so each extension event
                        // lists the other extensions plus the primary nAid.
                        List<AssociationId> newRemappedAids = new List<AssociationId>(remappedAiDs);
                        newRemappedAids.Remove(subaid);

                        SystemMonitorUpdateArgs subargs = new SystemMonitorUpdateArgs(_session, null, newRemappedAids,
                            local, identity, transactionNumber)
                        {
                            AssociationId = subaid,
                            OperationType = OperationType.MoveObject,
                            ServerObjectId = serverOid,
                            OidOrAlias = cso.OID,
                            Subobject = (ObjectType)cso.ObjectType_Int,
                            PropertyId = PropertyId.Undefined,
                            OldValue = cso.OID.ToString(CultureInfo.InvariantCulture),
                            NewValue = cso.KeyTo.ToString(CultureInfo.InvariantCulture),
                            User = proUser,
                            WindowsUserName = strUserName,
                            ComputerName = strComputerName,
                            DateTimeStamp = DateTime.Now,
                            ServerObjectPathName = serverPathName
                        };

                        FireUpdate(subargs);
                    }
                }
            }
        }
        #endregion
        #region method processSwapObject
        /// <summary>
        /// SwapObject events put the first OID in OldValue and the second in NewValue. For example,
        /// swapping 5 and 9 yields "5" and "9". Each extension does the same with its own OID and
        /// OID2.
        /// </summary>
        internal void ProcessSwapObject(string sessionId, int serverOid, int nOid, int nOid2, ObjectType ot, string proUser, string strComputerName, string strUserName, AssociationId nAid, bool local, List<RemodeledNotificationSwapSubObject> remodeledExtensions, int transactionNumber)
        {
            if (Started)
            {
                Identity identity = _session.GetIdentityNoRetry(serverOid, true);
                String serverPathName = identity != null ? identity.FullTypePath : "";
                List<AssociationId> remappedAiDs = new List<AssociationId>();

                //Search for remmaped Aid
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationSwapSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        if (!remappedAiDs.Contains(subaid))
                        {
                            remappedAiDs.Add(subaid);
                        }
                    }
                }


                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, remappedAiDs, local,identity, transactionNumber)
                {
                    AssociationId = nAid,
                    ServerObjectId = serverOid,
                    OidOrAlias = nOid,
                    Subobject = ot,
                    PropertyId = PropertyId.Undefined,
                    OperationType = OperationType.SwapObject,
                    OldValue = nOid.ToString(CultureInfo.InvariantCulture),
                    NewValue = nOid2.ToString(CultureInfo.InvariantCulture),
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                    ServerObjectPathName = serverPathName
                };

                // Primary swap event first, listing only the extension association ids.
                FireUpdate(args);
                remappedAiDs.Add(nAid);

                // Send the remmaped monitoring information
                if (remodeledExtensions != null)
                {
                    foreach (RemodeledNotificationSwapSubObject cso in remodeledExtensions)
                    {
                        AssociationId subaid = (AssociationId)cso.AID_Int;
                        // Fresh copy per extension minus its own id, so each swap extension event
                        // names the other extensions and the primary association.
                        List<AssociationId> newRemappedAids = new List<AssociationId>(remappedAiDs);
                        newRemappedAids.Remove(subaid);


                        SystemMonitorUpdateArgs subargs = new SystemMonitorUpdateArgs(_session, null, newRemappedAids,
                            local, identity, transactionNumber)
                        {
                            AssociationId = subaid,
                            ServerObjectId = serverOid,
                            OidOrAlias = cso.OID,
                            Subobject = (ObjectType)cso.ObjectType_Int,
                            PropertyId = PropertyId.Undefined,
                            OperationType = OperationType.SwapObject,
                            OldValue = cso.OID.ToString(CultureInfo.InvariantCulture),
                            NewValue = cso.OID2.ToString(CultureInfo.InvariantCulture),
                            User = proUser,
                            WindowsUserName = strUserName,
                            ComputerName = strComputerName,
                            DateTimeStamp = DateTime.Now,
                            ServerObjectPathName = serverPathName
                        };

                        FireUpdate(subargs);

                    }
                }
            }
        }
        #endregion
        #region method processUpdateAlias
        /// <summary>
        /// Alias changes arrive with their operation type as an int. A single event is raised, and
        /// the switch below decides what OldValue and NewValue mean for that operation and may
        /// replace the operation type.
        /// </summary>
        internal void ProcessUpdateAlias(string sessionId, NotificationUpdateIdentity update,string strOldName, int defaultIndex, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                // Identity of the object whose alias changed, looked up by update.OID; when null,
                // the path name and Subobject stay unset.
                Identity identity = _session.GetIdentityNoRetry(update.OID, true);
                SystemMonitorUpdateArgs args =
                    new SystemMonitorUpdateArgs(_session, null, null,local,identity, transactionNumber)
                    {
                        OperationType = (OperationType)update.OperationType_Int,
                        ServerObjectId = update.OID,
                        OidOrAlias = update.AliasID,
                        PropertyId = PropertyId.Undefined,
                        NewValue = update.AliasName
                    };

                if (identity != null)
                {
                    args.ServerObjectPathName = identity.FullTypePath;
                    args.Subobject = identity.ObjectType;
                }

                // Operation types not listed here keep NewValue as the alias name from the
                // notification and leave OldValue null.
                switch (args.OperationType)
                {
                    case OperationType.RenameAlias:
                        // A rename reports the previous name as OldValue and the new alias name as
                        // NewValue.
                        args.OldValue = strOldName; //move it out from NewValue as it looks might be used for fill the navigation menu
                        break;
                    case OperationType.MoveAlias:
                        // A moved alias is reported with OidOrAlias reset to 0 instead of the
                        // alias id, and with the old name as OldValue.
                        args.OidOrAlias = 0;
                        args.OldValue = strOldName;
                        break;
                    case OperationType.DeleteAlias:
                        // For a deletion the old name replaces the notification's alias name in
                        // NewValue, and OldValue stays null.
                        args.NewValue = strOldName;
                        break;
                    case OperationType.SetDefaultAlias:
                        // Setting the default alias is reported to subscribers as MoveAlias, with
                        // the new default index as NewValue; for example, index 2 gives "2".
                        args.OperationType = OperationType.MoveAlias;
                        args.OldValue = strOldName;
                        args.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                        break;
                    case OperationType.SetUserText:
                        // Keeps its own type, but like SetDefaultAlias it reports strOldName as
                        // OldValue and the defaultIndex argument as NewValue.
                        args.OperationType = OperationType.SetUserText;
                        args.OldValue = strOldName;
                        args.NewValue = defaultIndex.ToString(CultureInfo.InvariantCulture);
                        break;
                }
                // Set after the switch, so every alias operation type, including unlisted ones,
                // carries the user, Windows user, computer name and a local timestamp.
                args.User = proUser;
                args.WindowsUserName = strUserName;
                args.ComputerName = strComputerName;
                args.DateTimeStamp = DateTime.Now;

                FireUpdate(args);
            }
        }
        #endregion
        #region method processUpdateObject
        /// <summary>
        /// Each property packet yields one UpdateObject event plus one per remodeled packet inside
        /// it. Here the related ids are property ids and go into the property list, while the
        /// association list stays null.
        /// </summary>
        internal void ProcessUpdateObject(string sessionId, NotificationUpdate update, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (Started)
            {
                Identity identity = _session.GetIdentityNoRetry(update.ServerId, true);
                String serverPathName = identity != null ? identity.FullTypePath : "";

                // Each packet starts with an empty list, so related property ids never carry over
                // from one packet to the next.
                for (int i = 0; i < update.Packets.Count; i++)
                {
                    NotificationUpdatePacket packet = update.Packets[i];
                    List<PropertyId> remappedPiDs = new List<PropertyId>();

                    //Search for remmaped Pid
                    if (packet.RemodeledNotificationUpdatePackets != null)
                    {
                        foreach (RemodeledNotificationUpdatePacket cup in packet.RemodeledNotificationUpdatePackets)
                        {
                            PropertyId abid = (PropertyId)cup.PropertyId_Int;
                            if (!remappedPiDs.Contains(abid))
                            {
                                remappedPiDs.Add(abid);
                            }
                        }
                    }

                    // Values are formatted through Logger.GetInvariantString; a null old or new
                    // value becomes an empty string, not null.
                    SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, remappedPiDs, null,local, identity, transactionNumber)
                    {
                        OperationType = OperationType.UpdateObject,
                        ServerObjectId = update.ServerId,
                        OidOrAlias = update.OID,
                        Subobject = (ObjectType)update.ObjectType_Int,
                        PropertyId = (PropertyId)packet.PropertyId_Int,
                        User = proUser,
                        WindowsUserName = strUserName,
                        ComputerName = strComputerName,
                        DateTimeStamp = DateTime.Now,
                        ServerObjectPathName = serverPathName,
                        OldValue = packet.OldValue != null ? Logger.GetInvariantString(packet.OldValue) : "",
                        NewValue = packet.NewValue != null ? Logger.GetInvariantString(packet.NewValue) : ""
                    };

                    // The packet's own property is fired first, listing only the distinct
                    // remodeled property ids.
                    FireUpdate(args);
                    // Appended after firing so that each remodeled event below also names the
                    // packet's main property.
                    remappedPiDs.Add((PropertyId)packet.PropertyId_Int);

                    // Send the remmaped monitoring information
                    if (packet.RemodeledNotificationUpdatePackets != null)
                    {
                        foreach (RemodeledNotificationUpdatePacket cso in packet.RemodeledNotificationUpdatePackets)
                        {
                            PropertyId subpiId = (PropertyId)cso.PropertyId_Int;
                            // With main property P1 and remodeled P2 and P3, the P2 event lists
                            // [P3, P1] and the P3 event lists [P2, P1].
                            List<PropertyId> newRemappedPids = new List<PropertyId>(remappedPiDs);
                            newRemappedPids.Remove(subpiId);

                            SystemMonitorUpdateArgs subargs = new SystemMonitorUpdateArgs(_session, newRemappedPids, null,
                                local, identity, transactionNumber)
                            {
                                OperationType = OperationType.UpdateObject,
                                ServerObjectId = update.ServerId,
                                OidOrAlias = cso.OID,
                                Subobject = (ObjectType)cso.ObjectType_Int,
                                PropertyId = subpiId,
                                User = proUser,
                                WindowsUserName = strUserName,
                                ComputerName = strComputerName,
                                DateTimeStamp = DateTime.Now,
                                ServerObjectPathName = serverPathName,
                                OldValue = cso.OldValue != null ? Logger.GetInvariantString(cso.OldValue) : "",
                                NewValue = cso.NewValue != null ? Logger.GetInvariantString(cso.NewValue) : ""
                            };

                            FireUpdate(subargs);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Raises one ImportObject event per overwritten identity, with empty old and new values
        /// and the identity's OID as both server id and OidOrAlias. The list and its entries must
        /// not be null, because they are dereferenced outside FireUpdate's try block.
        /// </summary>
        internal void ProcessXMLOverwriteObject(string sessionId, List<Identity> overwrittenIdents, string proUser, string strComputerName, string strUserName, bool local, int transactionNumber)
        {
            if (!Started)
                return;

            foreach(Identity ident in overwrittenIdents)
            {
                String serverPathName = ident.FullTypePath;

                SystemMonitorUpdateArgs args = new SystemMonitorUpdateArgs(_session, null, null, local, ident, transactionNumber)
                {
                    OperationType = OperationType.ImportObject,
                    ServerObjectId = ident.OID,
                    OidOrAlias = ident.OID,
                    Subobject = ident.ObjectType,
                    PropertyId = PropertyId.Undefined,
                    User = proUser,
                    WindowsUserName = strUserName,
                    ComputerName = strComputerName,
                    DateTimeStamp = DateTime.Now,
                    ServerObjectPathName = serverPathName,
                    OldValue = "",
                    NewValue = ""
                };

                // Raised in list order, one at a time; an empty list raises nothing.
                FireUpdate(args);
            }
        }

        #endregion
    }
}
