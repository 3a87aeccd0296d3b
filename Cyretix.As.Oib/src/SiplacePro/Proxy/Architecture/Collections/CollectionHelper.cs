/*
 * Turns create notifications into collection keys and values, and compares old proxy collections
 * with new data collections. RemoteCreateRecordKey and RemoteCreateRecordValue pass 1-based token
 * ids to CreateInstance. CreateInstance finds the update packet whose property name carries that
 * token and resolves its value against the session as a server object, non-server object,
 * Identity, static object, enum or raw value. For the diffs, the GetOid, GetRecordIds and GetInt
 * helpers flatten both sides into dictionaries keyed by OID, record id, enum int or pairs of
 * these. The GetItemsToBeRemoved methods then keep the old keys or elements that have no
 * counterpart in the new map. The only shared members are a lock taken while keys are built and a
 * sentinel object for OIDs that could not be resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Builds collection keys and values from create notifications and diffs old proxy collections
    /// against new data collections by OID, record id or enum int. Each diff keeps the first entry
    /// for a duplicate key and ignores the rest.
    /// </summary>
    internal static class CollectionHelper
    {
        /// <summary>
        /// Static, so a single lock is shared by every RemoteCreateRecordKey call in the process,
        /// whatever session or collection it serves. In the code shown only that method takes it,
        /// so RemoteCreateRecordValue resolves values without it.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// A sentinel returned when an OID carried in a notification has no matching client object.
        /// Callers must compare against it by reference.
        /// </summary>
        internal static readonly object ObjectNotFound = new object();

        /// <summary>
        /// Thin wrapper over the session lookup, used by key building and by the Identity case of
        /// CreateInstance. CreateInstance treats a null result as a failed lookup, but
        /// GetKeyFromObjects stores the result without checking it.
        /// </summary>
        internal static Identity GetIdentity(long nOid, Session session)
        {
            return session.GetIdentityNoRetry(nOid);
        }

        /// <summary>
        /// A single key is returned as is, after an OID to Identity conversion if needed. Several
        /// keys are passed to the first public constructor of typeKey in list order, so the keys
        /// list must match that constructor's parameter order.
        /// </summary>
        internal static object GetKeyFromObjects(List<object> keys, Type typeKey, List<Type> keyTypes,
            Session  session)
        {
            // keyTypes is read in step with keys, so both lists must have the same length and
            // order. Example: keys [42L] with keyTypes [Identity] returns the Identity for OID 42,
            // while keys [42L] with keyTypes [long] returns the boxed 42 unchanged.
            if (keys.Count == 1)
            {
                if (keyTypes[0] == typeof(Identity) && keys[0] is long)
                {
                    long l = (long) keys[0];
                    // This overwrites the caller's list entry, so the list holds the Identity
                    // after the call.
                    keys[0] = GetIdentity(l, session);
                }
                return keys[0];
            }

            // GetConstructors gives no guaranteed order, so this relies on typeKey having a single
            // public constructor.
            ConstructorInfo cTor = typeKey.GetConstructors()[0];
            // Each long whose declared type is Identity is replaced in place before the
            // constructor runs, so the argument array matches the constructor's parameter types.
            // Example: keys [42L, 3] with keyTypes [Identity, int] invokes the constructor with
            // (Identity of 42, 3).
            for (int n = 0; n < keyTypes.Count; n++)
            {
                if (keyTypes[n] == typeof(Identity) && keys[n] is long)
                {
                    long l = (long) keys[n];
                    keys[n] = GetIdentity(l, session);
                }
            }
            // ToArray takes a snapshot of the converted list. Invoke throws if the number or types
            // of the keys do not fit the chosen constructor.
            return cTor.Invoke(keys.ToArray());
        }

        /// <summary>
        /// Collects the InternalIObject parts of a composite key. For 3 types the key is shaped
        /// ((k1,k2),v), for 2 types (k,v). A null key, or a single non-object key, gives an empty
        /// list.
        /// </summary>
        internal static List<InternalIObject> GetIObjectKeysFromKey(object key, List<Type> keyTypes)
        {
            // A new list is built on each call and holds at most three entries. Their order is key
            // part then value part for two-part keys, and inner key, inner value, outer value for
            // three-part keys.
            List<InternalIObject> list = new List<InternalIObject>();
            if (key == null)
            {
                return list;
            }
            Type type = key.GetType();
            // With one key type, only a key that is itself an InternalIObject is reported.
            if (keyTypes.Count <= 1 && !(key is InternalIObject))
            {
                return list;
            }
            // A key that is itself an InternalIObject becomes the only entry, even when keyTypes
            // lists two or three parts, and its properties are never examined.
            InternalIObject internalIObject = key as InternalIObject;
            if (internalIObject != null)
            {
                list.Add(internalIObject);
            }
            else
            {
                // The Key and Value properties are looked up by name through reflection, so any
                // KeyValuePair instantiation works without knowing its generic arguments. A
                // missing property yields null, and that part is skipped.
                PropertyInfo keyProperty = type.GetProperty("Key");
                object keyPart = keyProperty != null ? keyProperty.GetValue(key, null) : null;
                // keyTypes.Count picks the shape of the key. A non-InternalIObject key with any
                // other count above one, such as 4, matches neither branch and gives an empty
                // list.
                if (keyTypes.Count == 3)
                {
                    // For 3-part keys, Key is itself a pair, so its Key and Value are read through
                    // reflection on the property type.
                    object innerKey = ((keyProperty != null) ? keyProperty.PropertyType.GetProperty("Key") : null) != null
                        ? keyProperty.PropertyType.GetProperty("Key").GetValue(keyPart, null)
                        : null;
                    if (innerKey is InternalIObject)
                    {
                        list.Add((InternalIObject) innerKey);
                    }
                    object innerValue = ((keyProperty != null) ? keyProperty.PropertyType.GetProperty("Value") : null) != null
                        ? keyProperty.PropertyType.GetProperty("Value").GetValue(keyPart, null)
                        : null;
                    if (innerValue is InternalIObject)
                    {
                        list.Add((InternalIObject) innerValue);
                    }
                    // The outer Value property is looked up on the key's own runtime type, not on
                    // the inner pair's property type used just above.
                    PropertyInfo valueProperty = type.GetProperty("Value");
                    object valuePart = (valueProperty != null) ? valueProperty.GetValue(key, null) : null;
                    if (valuePart is InternalIObject)
                    {
                        list.Add((InternalIObject) valuePart);
                    }
                }
                else if (keyTypes.Count == 2)
                {
                    // Parts that are not InternalIObject, such as enum or string parts, are left
                    // out. Example: an (object, enum) key with two key types yields a one-entry
                    // list holding the object.
                    if (keyPart is InternalIObject)
                    {
                        list.Add((InternalIObject) keyPart);
                    }
                    PropertyInfo valueProperty = type.GetProperty("Value");
                    object valuePart = (valueProperty != null) ? valueProperty.GetValue(key, null) : null;
                    if (valuePart is InternalIObject)
                    {
                        list.Add((InternalIObject)valuePart);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Every part is resolved before the key is built. If any part is ObjectNotFound, the whole
        /// key is ObjectNotFound and no constructor runs. The shared lock serializes key building
        /// across threads.
        /// </summary>
        internal static object RemoteCreateRecordKey(List<Type> keyTypes, List<ConstructorInfo> constructorInfos, IObject parent, NotificationCreateSubObject notificationCreate, Session session)
        {
            // The lock is held across every CreateInstance call below, including session lookups,
            // reloads and object creation. Any other thread building a key waits until all of them
            // finish.
            lock (Lock)
            {
                object key;
                // A 3-part key is built as ((token1, token2), token3). constructorInfos[0] builds
                // the inner pair and constructorInfos[1] the outer one.
                if (keyTypes.Count == 3)
                {
                    // Token ids follow keyTypes order: keyTypes[0] resolves Token1, keyTypes[1]
                    // Token2 and keyTypes[2] Token3.
                    object token1 = CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                    if (token1 == ObjectNotFound)
                    {
                        return ObjectNotFound;
                    }
                    object token2 = CreateInstance(2, parent, keyTypes[1], notificationCreate, session);
                    if (token2 == ObjectNotFound)
                    {
                        return ObjectNotFound;
                    }
                    // The inner pair is constructed before Token3 is resolved, so an unresolved
                    // Token3 throws away an inner pair that was already built.
                    object innerKey = constructorInfos[0].Invoke(new object[]
                    {
                        token1,
                        token2
                    });
                    key = CreateInstance(3, parent, keyTypes[2], notificationCreate, session);
                    if (key == ObjectNotFound)
                    {
                        return ObjectNotFound;
                    }
                    // key is reused. It first holds the resolved Token3 and then the outer pair
                    // built from the inner pair and that token.
                    key = constructorInfos[1].Invoke(new object[]
                    {
                        innerKey,
                        key
                    });
                }
                else if (keyTypes.Count == 2)
                {
                    // A null token, meaning no matching packet, is not the sentinel, so it passes
                    // these checks and goes into the constructor as is.
                    object token1 = CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                    if (token1 == ObjectNotFound)
                    {
                        return ObjectNotFound;
                    }
                    object token2 = CreateInstance(2, parent, keyTypes[1], notificationCreate, session);
                    if (token2 == ObjectNotFound)
                    {
                        return ObjectNotFound;
                    }
                    key = constructorInfos[0].Invoke(new object[]
                    {
                        token1,
                        token2
                    });
                }
                else
                {
                    // A single-part key is returned without a constructor, and may be null or
                    // ObjectNotFound.
                    key = CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                }
                return key;
            }
        }

        /// <summary>
        /// Unlike key building, this takes no lock and does no sentinel filtering. Callers get the
        /// sentinel, null or the resolved value directly and must compare against ObjectNotFound
        /// themselves.
        /// </summary>
        internal static object RemoteCreateRecordValue(int tokenId, Type type, IObject parent, NotificationCreateSubObject notificationCreate, Session session)
        {
            return CreateInstance(tokenId, parent, type, notificationCreate, session);
        }

        /// <summary>
        /// Resolves the value for one token of a create notification by type: server objects and
        /// feeder or reserve types by OID lookup, NonServerObjectBase through caches or parents,
        /// and the rest as enum, Identity, static object or raw value.
        /// </summary>
        private static object CreateInstance(int tokenId, IObject parent, Type type, NotificationCreateSubObject notificationCreate, Session session)
        {
            // tokenValue is the result of the server-object branch and of the generic branch. The
            // NonServerObjectBase branch returns on its own paths instead.
            object tokenValue = null;

            // response to the type
            if (type.Name == "IFeederType" ||
                type.Name == "IReserveType" ||
                (type.BaseType != null && type.BaseType == typeof (ServerObjectBase)))
            {
                // The branch is chosen by interface name or by a direct ServerObjectBase base type
                // only, so a class deriving from ServerObjectBase through an intermediate class
                // goes on to the later branches. Without a NotificationUpdate the result stays
                // null.
                NotificationUpdate notificationUpdate = notificationCreate.NotificationUpdate;
                if (notificationUpdate != null)
                {
                    foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
                    {
                        // PropertyId_Int is cast to the PropertyId enum and its name is used for
                        // matching. The enum member's name, not the packet's position, decides
                        // which token a packet carries.
                        PropertyId propId = (PropertyId) notificationUpdatePacket.PropertyId_Int;
                        // The packet is chosen by matching "Token" plus tokenId in the property id
                        // name, so tokenId 1 also matches a name holding "Token10". Only the first
                        // matching packet is used, because of the break.
                        if (propId.ToString().Contains("Token" + tokenId))
                        {
                            // this contains the OID
                            long lOid = (long)notificationUpdatePacket.NewValue;

                            // The packet value is unboxed straight to long here, so a value of any
                            // other boxed type throws InvalidCastException instead of being
                            // skipped as the non-server branch does. A null from GetObject is
                            // turned into the sentinel below.
                            tokenValue = session.GetObject(lOid);
                            if (tokenValue == null)
                            {
                                // Logged at Info level, while a missing static object further down
                                // is logged at Error.
                                Logger.DoLog(Logger.LogLevel.Info, "CollectionHelper.CreateInstance() did not get {0} with OID {1}", new object[] { type.Name, lOid });
                                // The ObjectNotFound sentinel, rather than null, tells callers the
                                // OID was given but could not be resolved. RemoteCreateRecordKey
                                // stops at it and passes it on.
                                tokenValue = ObjectNotFound;
                            }
                            // Scanning stops at the first matching packet even when its OID could
                            // not be resolved, so a later packet for the same token is never
                            // tried.
                            break;
                        }
                    }
                }
            }
            else if (type.BaseType != null)
            {
                // Only a direct NonServerObjectBase base type selects this branch. Any other
                // non-null base type runs the generic block further down.
                if (type.BaseType == typeof (NonServerObjectBase))
                {
                    NotificationUpdate notificationUpdate = notificationCreate.NotificationUpdate;
                    // nonserverObject holds this branch's result. Each source below is tried only
                    // while it is still null, in the order static cache, parent-specific lookup,
                    // then GetOrCreateNonserverForCreateNotification.
                    NonServerObjectBase nonserverObject = null;
                    if (notificationUpdate != null)
                    {
                        foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
                        {
                            PropertyId propId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                            if (propId.ToString().Contains("Token" + tokenId))
                            {
                                
                                // this contains the OID
                                object objKey = notificationUpdatePacket.NewValue;
                                if (objKey is long)
                                {
                                    long lOid = (long) objKey;
                                    
                                    // Statically cached non-server references are tried first, so
                                    // a cache hit never falls through to the per-property lookups
                                    // below.
                                    nonserverObject = session.ObjectCache.GetStaticNonServerReference(lOid, type);

                                    if (nonserverObject != null)
                                    {
                                        tokenValue = nonserverObject;
                                    }
                                    else if (parent != null && parent.ServerParent != null)
                                    {
                                        // Only these property ids have a parent-specific lookup.
                                        // Any other id, or a failed lookup, falls back to creating
                                        // or fetching the object from the notification.
                                        switch (propId)
                                        {

                                            // For a station setup token, the OID is searched in
                                            // the Line of the parent Setup. A ServerParent that is
                                            // not a Setup leaves the result null, and the fallback
                                            // below runs.
                                            case PropertyId.StationSetupCollection_Token1:
                                                
                                                Setup setup = parent.ServerParent as Setup;

                                                // Setup.Line may be null at this point, so a reload
                                                // is attempted before the Line is searched.
                                                if (setup != null && setup.Line == null)
                                                {
                                                    setup.Reload(); //////////////Somewhere Setup.StationSetupCollection is not proper. So, I have added this reload check.
                                                }
                                                // Line is checked again after Reload. If it is still
                                                // null, the search is skipped and the result stays
                                                // null.
                                                if (setup != null && setup.Line != null)
                                                {
                                                    nonserverObject = setup.Line.FindObject(lOid) as NonServerObjectBase;
                                                }
                                                break;
                                            // Both cluster recipe tokens search the server parent
                                            // directly. A found object that is not a
                                            // NonServerObjectBase becomes null through the as
                                            // cast.
                                            case PropertyId.ClusterRecipeCollection_Token2:
                                            case PropertyId.ClusterRecipeRefCollection_Token1:

                                                nonserverObject = parent.ServerParent.FindObject(lOid) as NonServerObjectBase;
                                                break;
                                            case PropertyId.SecurityCollection_Token1:
                                                // If SecurityManagerNoLoad is null, the
                                                // null-conditional call yields null instead of
                                                // throwing, and the fallback below runs.
                                                nonserverObject = session.SecurityManagerNoLoad?.FindObject(lOid) as NonServerObjectBase;
                                                break;
                                        }
                                    }
                                    // The fallback receives the whole notification, the parent and
                                    // the type, but not lOid. The OID read from the packet does
                                    // not take part in building that object.
                                    if (nonserverObject == null)
                                    {
                                        nonserverObject = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification(session, notificationCreate, parent, type);
                                    }
                                    // The first matching packet whose value is a long ends the
                                    // method here. Non-long values are skipped, and the loop goes
                                    // on to later packets.
                                    return nonserverObject;
                                }
                            }
                        }
                    }
                    // Reached when there is no update, no matching packet or no long value. The
                    // object is then built from the create notification alone.
                    return ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification(session, notificationCreate, parent, type);
                }
                
                {
                    // Reached for any type whose base type is neither NonServerObjectBase nor,
                    // unless it is one of the two named interfaces, ServerObjectBase: enums,
                    // Identity, StaticObjectBase subclasses and other classes. Types with no base
                    // type at all, such as other interfaces, skip every branch and return null.
                    NotificationUpdate notificationUpdate = notificationCreate.NotificationUpdate;
                    if (notificationUpdate != null)
                    {
                        foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
                        {
                            PropertyId propId = (PropertyId) notificationUpdatePacket.PropertyId_Int;
                            if (propId.ToString().Contains("Token" + tokenId))
                            {
                                if (type.IsEnum)
                                {
                                    // Enum-typed tokens are converted from the raw packet value
                                    // and never looked up as OIDs.
                                    tokenValue = Enum.ToObject(type, notificationUpdatePacket.NewValue);
                                    // Enum.ToObject throws ArgumentException for a value that is
                                    // not integral. An integral value that matches no defined
                                    // member is still accepted as is.
                                    break;
                                }

                                // this contains the OID
                                tokenValue = notificationUpdatePacket.NewValue;
                                // A long value is looked up as an OID only for Identity and
                                // StaticObjectBase types. Any other type gets the raw packet value
                                // as is.
                                if (tokenValue is long)
                                {
                                    long lOid = (long) tokenValue;

                                    // Identity is matched by its simple type name, so a type named
                                    // Identity in any namespace takes this path.
                                    if (type.Name == "Identity") // Special case
                                    {
                                        Identity id = GetIdentity(lOid, session);
                                        if (id != null)
                                        {
                                            tokenValue = id;
                                        }
                                        else
                                        {
                                            Logger.DoLog(Logger.LogLevel.Info,
                                                "CollectionHelper.CreateInstance() did not get Identity with OID {1}",
                                                new object[] { type.Name, lOid });
                                            // The failure path returns the sentinel and not null,
                                            // the same as the server-object branch above.
                                            tokenValue = ObjectNotFound;
                                        }
                                        break;
                                    }

                                    if (type.BaseType == typeof (StaticObjectBase))
                                    {
                                        long staticObjectOid = (long) tokenValue;
                                        // The OID is looked up in the session's cached resources.
                                        // A result that is not a StaticObjectBase also counts as a
                                        // miss because of the as cast.
                                        StaticObjectBase staticObjectB = session.GetCachedResourceObject(staticObjectOid) as StaticObjectBase;
                                        if (staticObjectB != null)
                                        {
                                            tokenValue = staticObjectB;
                                        }
                                        else
                                        {
                                            tokenValue = ObjectNotFound;
                                            Logger.DoLog(Logger.LogLevel.Error, "CollectionHelper.CreateInstance() did not get {0} with OID {1}", new object[] { type.Name, staticObjectOid });
                                        }
                                        break;
                                    }
                                }
                                // This break ends the scan after the first matching packet whether
                                // or not a conversion happened. Example: a string packet value "X"
                                // for a string token returns "X".
                                break;
                            }
                        }
                    }
                }
                
            }

            // This stays null when no packet matched, which is distinct from ObjectNotFound,
            // meaning a matching OID failed to resolve.
            return tokenValue;
        }

        /// <summary>
        /// Inverts the data-side map so that each value pair (id, payload) under an original key
        /// becomes an entry under that id. Example: {"a": (7, x)} gives {7: ("a", x)}.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryDataSimple<TP, TK>(IDictionary<TK, KeyValuePair<long, TP>> dictionary)
        {
            // The capacity is preset to the source count because the result never holds more
            // entries than the source.
            Dictionary<long, KeyValuePair<TK, TP>> result = new Dictionary<long, KeyValuePair<TK, TP>>(dictionary.Count);
            foreach (KeyValuePair<TK, KeyValuePair<long, TP>> current in dictionary)
            {
                // Entries are keyed by the OID held in the value pair, and later duplicates of an
                // OID are dropped.
                if (!result.ContainsKey(current.Value.Key))
                {
                    // The original dictionary key moves into the value pair, so it can still be
                    // reached after the map is re-keyed by id.
                    result.Add(current.Value.Key, new KeyValuePair<TK, TP>(current.Key, current.Value.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// For each entry, the proxy's collection record is fetched by key to get its record id.
        /// This is the old-side map for the three GetItemsToBeRemovedSimple variants.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryProxySimple<TP, TK>(DictionaryProxy<TK, TP> dictionary)
        {
            Dictionary<long, KeyValuePair<TK, TP>> result = new Dictionary<long, KeyValuePair<TK, TP>>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                ICollectionRecord collectonRecord = dictionary.GetCollectionRecord(current.Key);
                // Entries without a collection record are skipped, so they never count as present
                // in the old data.
                if (collectonRecord != null && !result.ContainsKey(collectonRecord.RecordId_Long))
                {
                    result.Add(collectonRecord.RecordId_Long, new KeyValuePair<TK, TP>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// The IObject constraint lets each key's own OID serve as the map key. This is the
        /// old-side map for GetItemsToBeRemoved, paired with GetOidKeysOfDictionaryData on the new
        /// side.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary)
            where TK : IObject
        {
            Dictionary<long, KeyValuePair<TK, TP>> result = new Dictionary<long, KeyValuePair<TK, TP>>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                if (!result.ContainsKey(current.Key.OID_Long))
                {
                    result.Add(current.Key.OID_Long, new KeyValuePair<TK, TP>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Devices are keyed by the OID of their Identity rather than by an OID of their own,
        /// matching the new-side map from GetOidKeysOfIDownloadableDeviceData.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<IDownloadableDevice, TP>> GetOidKeysOfIDownloadableDeviceProxy<TP>(IDictionary<IDownloadableDevice, TP> dictionary)
        {
            Dictionary<long, KeyValuePair<IDownloadableDevice, TP>> result = new Dictionary<long, KeyValuePair<IDownloadableDevice, TP>>(dictionary.Count);
            foreach (KeyValuePair<IDownloadableDevice, TP> current in dictionary)
            {
                if (!result.ContainsKey(current.Key.Identity.OID_Long))
                {
                    result.Add(current.Key.Identity.OID_Long, new KeyValuePair<IDownloadableDevice, TP>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// New-side map for GetItemsToBeRemoved. A key found here by OID keeps the old proxy key
        /// with the same OID out of the removal list.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryData<TK, TP>(IDictionary<TK, TP> dictionary)
            where TK : class
        {
            Dictionary<long, KeyValuePair<TK, TP>> result = new Dictionary<long, KeyValuePair<TK, TP>>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                // An Identity key takes precedence over an ObjectBase key. Keys of neither type
                // are left out, so they never match anything in a diff.
                Contracts.Data.Architecture.BaseClasses.ObjectBase objectBase = (object)current.Key as Contracts.Data.Architecture.BaseClasses.ObjectBase;
                Contracts.Data.Architecture.Objects.Identity identity = (object)current.Key as Contracts.Data.Architecture.Objects.Identity;
                if (identity != null)
                {
                    if (!result.ContainsKey(identity.OID_Long))
                    {
                        result.Add(identity.OID_Long, new KeyValuePair<TK, TP>(current.Key, current.Value));
                    }
                }
                else if (objectBase != null && !result.ContainsKey(objectBase.OID_Long))
                {
                    result.Add(objectBase.OID_Long, new KeyValuePair<TK, TP>(current.Key, current.Value));
                }
            }
            return result;
        }

        internal static Dictionary<long, KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>> GetOidKeysOfIDownloadableDeviceData<TP>(IDictionary<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP> dictionary)
        {
            Dictionary<long, KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>> result = new Dictionary<long, KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>>(dictionary.Count);
            foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP> current in dictionary)
            {
                Contracts.Data.Architecture.Objects.Identity identity = current.Key.Identity;
                // Devices with a null Identity are left out of the map.
                if (identity != null && !result.ContainsKey(identity.OID_Long))
                {
                    result.Add(identity.OID_Long, new KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// The key is the ordered pair of both OIDs, so two keys match only when both parts match
        /// in the same order. Example: (A5, B9) and (A5, B8) give the different keys (5, 9) and (5,
        /// 8).
        /// </summary>
        internal static Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidOf2ObjectKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
            where TDk1 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> result = new Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv> keyValuePair in dictionary)
            {
                KeyValuePair<long, long> key = new KeyValuePair<long, long>(keyValuePair.Key.Key.OID_Long, keyValuePair.Key.Value.OID_Long);
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(keyValuePair.Key, keyValuePair.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// GetInt turns every undefined enum value into -1. Two keys that differ only in undefined
        /// enum values therefore share one map key, and the second is dropped.
        /// </summary>
        internal static Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>> GetOidOf3ObjectKeysOfDictionaryData<TDk1, TDk2, TDk3, TDv>(IDictionary<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv> dictionary)
            where TDk1 : Contracts.Data.Architecture.Objects.Identity
            where TDk2 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk3 : struct, IConvertible
        {
            Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>> result = new Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv> keyValuePair in dictionary)
            {
                // Composite key ((OID1, OID2), enum int). Example: ((5, 9), 2).
                KeyValuePair<KeyValuePair<long, long>, int> key = new KeyValuePair<KeyValuePair<long, long>, int>(
                    new KeyValuePair<long, long>(keyValuePair.Key.Key.Key.OID_Long, keyValuePair.Key.Key.Value.OID_Long),
                    GetInt(keyValuePair.Key.Value));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>(keyValuePair.Key, keyValuePair.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds (Identity OID, enum int) keys for the new side of
        /// GetItemsToBeRemovedIdentityKeyAndEnumKey. The old side comes from
        /// GetOidAndEnumIntOfKeysOfDictionaryProxy.
        /// </summary>
        internal static Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidOfIdentityAndEnumKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
            where TDk1 : Contracts.Data.Architecture.Objects.Identity
            where TDk2 : struct, IConvertible
        {
            Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> result = new Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv> keyValuePair in dictionary)
            {
                KeyValuePair<long, int> key = new KeyValuePair<long, int>(keyValuePair.Key.Key.OID_Long, GetInt(keyValuePair.Key.Value));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(keyValuePair.Key, keyValuePair.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Proxy-side twin of GetOidOf3ObjectKeysOfDictionaryData. It builds the same ((OID, OID),
        /// int) key shape, so the two maps can be compared directly by ContainsKey.
        /// </summary>
        internal static Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>> GetOidOf3ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPk3, TDv>(
            IDictionary<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv> dictionary)
            where TPk1 : IObject
            where TPk2 : IObject
            where TPk3 : struct, IConvertible
        {
            Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>> result = new Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv> keyValuePair in dictionary)
            {
                KeyValuePair<KeyValuePair<long, long>, int> key = new KeyValuePair<KeyValuePair<long, long>, int>(
                    new KeyValuePair<long, long>(keyValuePair.Key.Key.Key.OID_Long, keyValuePair.Key.Key.Value.OID_Long),
                    GetInt(keyValuePair.Key.Value));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>(keyValuePair.Key, keyValuePair.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Same key shape as GetOidOfIdentityAndEnumKeysOfDictionaryData, but the first part may be
        /// any data ObjectBase rather than only an Identity.
        /// </summary>
        internal static Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidAndEnumIntOfKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
            where TDk1 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : struct, IConvertible
        {
            Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> result = new Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv> keyValuePair in dictionary)
            {
                KeyValuePair<long, int> key = new KeyValuePair<long, int>(keyValuePair.Key.Key.OID_Long, GetInt(keyValuePair.Key.Value));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(keyValuePair.Key, keyValuePair.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// The int from GetInt widens to long for the map key. Example: for an enum with defined
        /// values 0 and 2, keys 0 and 2 map to themselves, while an undefined 5 becomes -1.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TV>> GetEnumIntOfKeyOfDictionary<TK, TV>(IDictionary<TK, TV> dictionary)
            where TK : struct, IConvertible
        {
            Dictionary<long, KeyValuePair<TK, TV>> result = new Dictionary<long, KeyValuePair<TK, TV>>(dictionary.Count);
            foreach (KeyValuePair<TK, TV> current in dictionary)
            {
                int enumInt = GetInt(current.Key);
                if (!result.ContainsKey(enumInt))
                {
                    result.Add(enumInt, new KeyValuePair<TK, TV>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Old-side map for both enum-pair diffs. TPk1 only needs IObject, so Identity keys are
        /// handled here as well.
        /// </summary>
        internal static Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> GetOidAndEnumIntOfKeysOfDictionaryProxy<TPk1, TPk2, TPv>(
            IDictionary<KeyValuePair<TPk1, TPk2>, TPv> dictionary)
            where TPk1 : IObject
            where TPk2 : struct, IConvertible
        {
            Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> result = new Dictionary<KeyValuePair<long, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv> current in dictionary)
            {
                KeyValuePair<long, int> key = new KeyValuePair<long, int>(current.Key.Key.OID_Long, GetInt(current.Key.Value));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Proxy-side twin of GetOidOf2ObjectKeysOfDictionaryData, giving the same ordered (OID,
        /// OID) key.
        /// </summary>
        internal static Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> GetOidOf2ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPv>(
            IDictionary<KeyValuePair<TPk1, TPk2>, TPv> dictionary)
            where TPk1 : IObject
            where TPk2 : IObject
        {
            Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> result = new Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>>(dictionary.Count);
            foreach (KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv> current in dictionary)
            {
                KeyValuePair<long, long> key = new KeyValuePair<long, long>(current.Key.Key.OID_Long, current.Key.Value.OID_Long);
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>(current.Key, current.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Keys are dropped and only values are indexed by their own OID. Two keys that point at
        /// the same object leave a single entry.
        /// </summary>
        internal static Dictionary<long, TP> GetOidValuesOfDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary)
            where TP : ObjectBase
        {
            Dictionary<long, TP> result = new Dictionary<long, TP>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                if (!result.ContainsKey(current.Value.OID_Long))
                {
                    result.Add(current.Value.OID_Long, current.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Data-side twin. The two PrimiveKey diffs use it to test whether an old value's OID still
        /// occurs anywhere among the new values.
        /// </summary>
        internal static Dictionary<long, TP> GetOidValuesOfDictionaryData<TP, TK>(IDictionary<TK, TP> dictionary)
            where TP : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            Dictionary<long, TP> result = new Dictionary<long, TP>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                if (!result.ContainsKey(current.Value.OID_Long))
                {
                    result.Add(current.Value.OID_Long, current.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Like GetOidValuesOfDictionaryProxy, but the whole original key/value pair is stored, so
        /// the key stays reachable from the value's OID.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<TK, TP>> GetOidsOfValuesDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary)
            where TP : ObjectBase
        {
            Dictionary<long, KeyValuePair<TK, TP>> result = new Dictionary<long, KeyValuePair<TK, TP>>(dictionary.Count);
            foreach (KeyValuePair<TK, TP> current in dictionary)
            {
                if (!result.ContainsKey(current.Value.OID_Long))
                {
                    result.Add(current.Value.OID_Long, current);
                }
            }
            return result;
        }

        /// <summary>
        /// Used for old proxy lists. GetNewIndexesAndObjects and GetListItemsToBeRemoved read only
        /// the object part and ignore the stored position.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<long, TP>> GetOidDictionaryProxy<TP>(IList<TP> list)
            where TP : ObjectBase
        {
            Dictionary<long, KeyValuePair<long, TP>> dictionary = new Dictionary<long, KeyValuePair<long, TP>>(list.Count);
            // The value pair holds the position of the first occurrence. The index still advances
            // past skipped duplicates, so positions stay true list positions.
            int listIndex = 0;
            foreach (TP current in list)
            {
                if (!dictionary.ContainsKey(current.OID_Long))
                {
                    dictionary.Add(current.OID_Long, new KeyValuePair<long, TP>(listIndex, current));
                }
                listIndex++;
            }
            return dictionary;
        }
        /// <summary>
        /// Indexes a list proxy by collection record id and stores the position and value. Every
        /// element is visited by index, so the stored position is the element's real position.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<long, T>> GetRecordIdsOfSimpleListProxy<T>(ListProxy<T> list)
        {
            Dictionary<long, KeyValuePair<long, T>> dictionary = new Dictionary<long, KeyValuePair<long, T>>(list.Count);
            for (int index = 0; index < list.Count; index++)
            {
                CollectionRecordList<T> collectionRecord = list.GetCollectionRecord(index);

                if (!dictionary.ContainsKey(collectionRecord.RecordId_Long))
                {
                    dictionary.Add(collectionRecord.RecordId_Long, new KeyValuePair<long, T>(index, collectionRecord.Value));
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Keyed by the value's OID, with the record id carried inside the value pair. Two records
        /// that hold the same object collapse into the first record.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<long, KeyValuePair<long, TP>>> GetOidDictionaryProxySimple<TP>(ListProxy<TP> listProxy)
            where TP : ObjectBase
        {
            Dictionary<long, KeyValuePair<long, KeyValuePair<long, TP>>> dictionary = new Dictionary<long, KeyValuePair<long, KeyValuePair<long, TP>>>(listProxy.Count);
            // listIndex is never incremented, so every entry stores 0 as its first part. Only the record
            // id and the value carry information.
            int listIndex = 0;
            for (int index = 0; index < listProxy.Count; index++)
            {
                CollectionRecordList<TP> collectionRecord = listProxy.GetCollectionRecord(index);
                TP value = collectionRecord.Value;
                if (!dictionary.ContainsKey(value.OID_Long))
                {
                    dictionary.Add(value.OID_Long, new KeyValuePair<long, KeyValuePair<long, TP>>(listIndex, new KeyValuePair<long, TP>(collectionRecord.RecordId_Long, value)));
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Data-side twin of GetOidDictionaryProxy with the same first-occurrence positions.
        /// GetListItemsToBeRemoved uses only its keys.
        /// </summary>
        internal static Dictionary<long, KeyValuePair<long, T>> GetOidDictionaryData<T>(IList<T> list)
            where T : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            Dictionary<long, KeyValuePair<long, T>> dictionary = new Dictionary<long, KeyValuePair<long, T>>(list.Count);
            int listIndex = 0;
            foreach (T current in list)
            {
                if (!dictionary.ContainsKey(current.OID_Long))
                {
                    dictionary.Add(current.OID_Long, new KeyValuePair<long, T>(listIndex, current));
                }
                listIndex++;
            }
            return dictionary;
        }

        /// <summary>
        /// Maps each position in the new list to the existing old proxy object with the same OID.
        /// Positions with no old match are left out. Example: old [A7, B8], new [B8, C9, A7] gives
        /// {0: B, 2: A}.
        /// </summary>
        internal static Dictionary<long, TP> GetNewIndexesAndObjects<T, TP>(IList<TP> oldList, IList<T> newList)
            where T : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TP : ObjectBase
        {
            Dictionary<long, TP> dictionary = new Dictionary<long, TP>();
            // The old side is indexed once, so each new element needs a single lookup. A repeated
            // OID in the new list gets one entry per position, all pointing at the same old
            // object. Example: old [A7] and new [A7, A7] give {0: A, 1: A}.
            Dictionary<long, KeyValuePair<long, TP>> oldByOid = GetOidDictionaryProxy<TP>(oldList);
            int newIndex = 0;
            foreach (T current in newList)
            {
                long runtimeOid = current.OID_Long;
                if (oldByOid.ContainsKey(runtimeOid))
                {
                    KeyValuePair<long, TP> keyValuePair = oldByOid[runtimeOid];
                    TP value = keyValuePair.Value;
                    // Add never meets an existing key here because newIndex grows by one for every
                    // new element.
                    dictionary.Add(newIndex, value);
                }
                newIndex++;
            }
            return dictionary;
        }

        /// <summary>
        /// Same mapping as GetNewIndexesAndObjects, but new elements arrive as (long, value) pairs.
        /// Only the value's OID is compared, and the pair's long is ignored.
        /// </summary>
        internal static Dictionary<long, TP> GetNewIndexesAndObjectsSimple<T, TP>(ListProxy<TP> oldList, IList<KeyValuePair<long, T>> newList)
            where T : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TP : ObjectBase
        {
            Dictionary<long, TP> dictionary = new Dictionary<long, TP>();
            Dictionary<long, KeyValuePair<long, TP>> oldByOid = GetOidDictionaryProxy<TP>(oldList);
            int newIndex = 0;
            foreach (KeyValuePair<long, T> current in newList)
            {
                long runtimeOid = current.Value.OID_Long;
                if (oldByOid.ContainsKey(runtimeOid))
                {
                    KeyValuePair<long, TP> keyValuePair = oldByOid[runtimeOid];
                    TP value = keyValuePair.Value;
                    dictionary.Add(newIndex, value);
                }
                newIndex++;
            }
            return dictionary;
        }

        /// <summary>
        /// Unlike GetInt, this converts any enum value, defined or not, straight to its int. Any
        /// non-enum struct throws ArgumentException before conversion.
        /// </summary>
        internal static int GetIntFromEnum<TS>(TS enumValue) where TS : struct, IConvertible
        {
            if (!typeof(TS).IsEnum)
            {
                throw new ArgumentException("S(" + typeof(TS).FullName + ") must be an enumerated type");
            }
            return enumValue.ToInt32(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A plain int passes through. For an enum, the value is returned only if it equals a
        /// defined member, otherwise -1, so undefined values all collapse to the same -1 key.
        /// </summary>
        internal static int GetInt<TS>(TS enumValue) where TS : struct, IConvertible
        {
            // A plain int passes straight through with its own value, while any other non-enum
            // struct throws below.
            if (enumValue is int)
            {
                return enumValue.ToInt32(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (!typeof(TS).IsEnum)
            {
                throw new ArgumentException("S must be an enumerated type");
            }
            // Every defined member is scanned on each call, so the cost grows with the size of the
            // enum. Example: for enum {A=0, B=2}, value 2 returns 2 and value 5 returns -1. A
            // defined member whose value is -1 cannot be told apart from an undefined value.
            foreach (TS ts in Enum.GetValues(typeof(TS)))
            {
                int i = ts.ToInt32(System.Globalization.CultureInfo.InvariantCulture);
                int enumValueInt = enumValue.ToInt32(System.Globalization.CultureInfo.InvariantCulture);
                if (i == enumValueInt)
                {
                    return i;
                }
            }
            return -1;

        }

        /// <summary>
        /// Old keys whose OID no longer appears among the new keys. Each key is reported once, and
        /// the list is empty when nothing was dropped.
        /// </summary>
        internal static List<TK> GetItemsToBeRemoved<TS, T, TK, TL>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TS, T> newDict)
            where TS : class
            where T : class
            where TK : IObject
            where TL : IObject
        {
            // An old key stays out of the result only when some new key carries the same OID.
            // oldDict is passed by ref but only read here.
            Dictionary<long, KeyValuePair<TS, T>> newKeyOids = GetOidKeysOfDictionaryData(newDict);
            return (from pair in GetOidKeysOfDictionaryProxy<TL, TK>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<IDownloadableDevice> GetItemsToBeRemoved<T, TL>(ref DictionaryProxy<IDownloadableDevice, TL> oldDict, IDictionary<Contracts.Data.Business.Interfaces.IDownloadableDevice, T> newDict)
            where T : class
            where TL : IObject
        {
            // Devices on both sides are compared through their Identity OIDs, so a new device
            // without an Identity cannot keep any old device.
            Dictionary<long, KeyValuePair<Contracts.Data.Business.Interfaces.IDownloadableDevice, T>> newKeyOids = GetOidKeysOfIDownloadableDeviceData(newDict);
            return (from pair in GetOidKeysOfIDownloadableDeviceProxy<TL>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<TK> GetListItemsToBeRemoved<TS, TK>(ref ListProxy<TK> oldList, IList<TS> newList)
            where TS : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TK : ObjectBase
        {
            // Old list elements are returned, not their positions. An OID repeated in the old list
            // is reported once, through its first element.
            Dictionary<long, KeyValuePair<long, TS>> newKeyOids = GetOidDictionaryData(newList);
            return (from pair in GetOidDictionaryProxy<TK>(oldList)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Value).ToList();
        }

        /// <summary>
        /// Diffs by collection record id, not by value, so equal values with different record ids
        /// still count as removed.
        /// </summary>
        internal static List<TK> GetListItemsToBeRemovedPrimitive<TS, TK>(ref ListProxy<TK> oldList, List<KeyValuePair<long, TS>> newList)
        {
            // The new list is keyed by the long in each pair, and the old list by its collection
            // records. Example: old records {1: x, 2: y} and new [(2, y), (3, z)] give [x].
            Dictionary<long, TS> newKeyOids = GetOidKeysOfListDataSimple(newList);
            return (from pair in GetOidKeysOfListProxySimple(oldList)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select(pair.Value)).ToList();
        }

        /// <summary>
        /// The value is read from the list at the same index as the record, so each record id is
        /// paired with the value at its own position.
        /// </summary>
        internal static Dictionary<long, TK> GetOidKeysOfListProxySimple<TK>(ListProxy<TK> list)
        {
            Dictionary<long, TK> dictionary = new Dictionary<long, TK>(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                ICollectionRecord item = list.GetCollectionRecord(i);
                if (!dictionary.ContainsKey(item.RecordId_Long))
                {
                    dictionary.Add(item.RecordId_Long, list[i]);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// The first pair wins for a repeated long. The diffs that use this map test only its keys.
        /// </summary>
        internal static Dictionary<long, TS> GetOidKeysOfListDataSimple<TS>(List<KeyValuePair<long, TS>> list)
        {
            Dictionary<long, TS> dictionary = new Dictionary<long, TS>(list.Count);
            foreach (KeyValuePair<long, TS> pair in list)
            {
                if (!dictionary.ContainsKey(pair.Key))
                {
                    dictionary.Add(pair.Key, pair.Value);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// The new side is keyed by the long held in each value pair, and the old side by each
        /// entry's record id. The two must refer to the same id space for this diff to hold.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimple<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<long, T>> newDict)
        {
            Dictionary<long, KeyValuePair<TM, T>> newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            return (from pair in GetOidKeysOfDictionaryProxySimple<TL, TK>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        /// <summary>
        /// Same body as GetItemsToBeRemovedSimple. Only the IObject constraint on TK is added.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimpleObject<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<long, T>> newDict) where TK : IObject
        {
            Dictionary<long, KeyValuePair<TM, T>> newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            return (from pair in GetOidKeysOfDictionaryProxySimple<TL, TK>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        /// <summary>
        /// The same diff for enum keys. The enum values themselves play no part, because matching
        /// uses record ids alone.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimpleEnum<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<long, T>> newDict)
            where TK : struct, IConvertible
            where TM : struct, IConvertible
        {
            Dictionary<long, KeyValuePair<TM, T>> newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            return (from pair in GetOidKeysOfDictionaryProxySimple<TL, TK>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<KeyValuePair<TPk1, TPk2>> GetItemsToBeRemoved2IObjectKeys<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<KeyValuePair<TPk1, TPk2>, TPv> oldDict,
            IDictionary<KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : IObject
            where TPk2 : IObject
            where TDk1 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            // An old two-object key is kept only if the new data holds a key with the same OID
            // pair in the same order.
            Dictionary<KeyValuePair<long, long>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> newKeyOids = GetOidOf2ObjectKeysOfDictionaryData<TDk1, TDk2, TDv>(newDict);
            return (from pair in GetOidOf2ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPv>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<TPk1, TPk2>, TPk3>> GetItemsToBeRemoved3<TPk1, TPk2, TPk3, TPv, TDk1, TDk2, TDk3, TDv>(
            ref DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<TPk1, TPk2>, TPk3>, TPv> oldDict, IDictionary<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<TDk1, TDk2>, TDk3>, TDv> newDict)
            where TPk1 : Identity
            where TPk2 : IObject
            where TPk3 : struct, IConvertible
            where TDk1 : Contracts.Data.Architecture.Objects.Identity
            where TDk2 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk3 : struct, IConvertible
        {
            // Old and new keys match only when both OIDs and the enum int agree. The enum part
            // goes through GetInt on both sides, so undefined values compare as -1.
            Dictionary<KeyValuePair<KeyValuePair<long, long>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>> newKeyOids = GetOidOf3ObjectKeysOfDictionaryData<TDk1, TDk2, TDk3, TDv>(newDict);
            return (from
                        pair in GetOidOf3ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPk3, TPv>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<System.Collections.Generic.KeyValuePair<TPk1, TPk2>> GetItemsToBeRemovedIdentityKeyAndEnumKey<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<System.Collections.Generic.KeyValuePair<TPk1, TPk2>, TPv> oldDict, IDictionary<System.Collections.Generic.KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : Identity
            where TPk2 : struct, IConvertible
            where TDk1 : Contracts.Data.Architecture.Objects.Identity
            where TDk2 : struct, IConvertible
        {
            // Old Identity-plus-enum keys are checked against the new map by the pair (Identity
            // OID, enum int).
            Dictionary<System.Collections.Generic.KeyValuePair<long, int>, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<TDk1, TDk2>, TDv>> newKeyOids = GetOidOfIdentityAndEnumKeysOfDictionaryData<TDk1, TDk2, TDv>(newDict);
            return (from pair in GetOidAndEnumIntOfKeysOfDictionaryProxy<TPk1, TPk2, TPv>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        internal static List<System.Collections.Generic.KeyValuePair<TPk1, TPk2>> GetItemsToBeRemovedIObjectKeyAndEnumKey<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<System.Collections.Generic.KeyValuePair<TPk1, TPk2>, TPv> oldDict, IDictionary<System.Collections.Generic.KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : IObject
            where TPk2 : struct, IConvertible
            where TDk1 : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : struct, IConvertible
        {
            // Same diff with any IObject as the first key part on the old side and any data
            // ObjectBase on the new side.
            Dictionary<System.Collections.Generic.KeyValuePair<long, int>, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<TDk1, TDk2>, TDv>> newKeyOids = GetOidAndEnumIntOfKeysOfDictionaryData<TDk1, TDk2, TDv>(newDict);
            return (from pair in GetOidAndEnumIntOfKeysOfDictionaryProxy<TPk1, TPk2, TPv>(oldDict)
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key).ToList();
        }

        /// <summary>
        /// Returns old keys missing from the new data and fills reassignDict with keys still
        /// present whose value OID changed. Keys unchanged in both key and OID show up in neither
        /// result.
        /// </summary>
        public static Dictionary<TK, TPv> GetItemsToBeRemovedPrimiveKeyValueType<TK, TPv, TDv>(DictionaryProxy<TK, TPv> oldDict, Dictionary<TK, TDv> newDict, out Dictionary<TK, TDv> reassignDict)
            where TPv : ObjectBase
            where TDv : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            // reassignDict is created before the loop, so callers always get a dictionary, empty
            // when no value changed.
            reassignDict = new Dictionary<TK, TDv>();
            Dictionary<TK, TPv> itemsToBeRemoved = new Dictionary<TK, TPv>();
            // Every new value is indexed by OID once before the loop, so each removed key needs a
            // single lookup to decide whether its old object is kept or replaced by null.
            Dictionary<long, TDv> newKeyOids = GetOidValuesOfDictionaryData<TDv, TK>(newDict);

            // Iterates the old proxy, so each old key is classed exactly once as removed,
            // reassigned or unchanged. New keys with no old counterpart appear in neither result.
            foreach (KeyValuePair<TK, TPv> pair in oldDict)
            {
                // String keys match case-insensitively against the new keys, every other key uses
                // the dictionary's own equality.
                if (!(pair.Key is string? ContainsStringKeyString(pair.Key.ToString(), newDict) : newDict.ContainsKey(pair.Key)))
                {
                    // A removed entry keeps its old value only when that value's OID still occurs
                    // somewhere among the new values, otherwise it is stored as null. Example: old
                    // "A"->OID 7, new has no "A" but "B"->OID 7, so "A" is listed with its object;
                    // with no OID 7 anywhere, "A" is listed with null.
                    itemsToBeRemoved.Add(pair.Key, newKeyOids.ContainsKey(pair.Value.OID_Long) ? pair.Value : default(TPv));
                }
                else
                {
                    // The exact key is tried first, and otherwise the first key equal ignoring
                    // case is used. The branch condition ensures such a key exists for string
                    // keys. Example: old key "Abc" with new key "ABC" takes the value stored under
                    // "ABC".
                    var newSubValue = newDict.ContainsKey(pair.Key) ? newDict[pair.Key] : newDict.First(p => p.Key.ToString().ToLowerInvariant() == pair.Key.ToString().ToLowerInvariant()).Value;
                    // The key survived, so only a change of the referenced object, compared by
                    // OID, puts the new value into reassignDict. An unchanged OID produces no
                    // entry at all.
                    if (newSubValue.OID_Long != pair.Value.OID_Long)
                    {
                        reassignDict.Add(pair.Key, newSubValue);
                    }

                }
            }
            return itemsToBeRemoved;
        }

        /// <summary>
        /// Case-insensitive comparison over all keys is a linear scan for every call.
        /// </summary>
        private static bool ContainsStringKeyString<TK, TDv>(string p, Dictionary<TK, TDv> newDict)
        {
            // Both sides are lowered with ToLowerInvariant before comparing, so "Abc" and "aBC"
            // match. Keys are compared through their ToString text.
            return newDict.Select(keyValuePair => keyValuePair.Key.ToString()).Any(keyInDic => keyInDic.ToLowerInvariant() == p.ToLowerInvariant());
        }

        public static Dictionary<string, IReferableNamedObject> GetItemsToBeRemovedPrimiveKeyValueType(DictionaryProxy<string, IReferableNamedObject> oldDict, Dictionary<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> newDict, out Dictionary<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> reassignDict)
        {
            reassignDict = new Dictionary<string, Contracts.Data.Business.Interfaces.IReferableNamedObject>();

            return new Dictionary<string, IReferableNamedObject>();
        }

        public static Dictionary<TPk, TPv> GetItemsToBeRemovedPrimiveKeyEnum<TPk, TPv, TDv>(DictionaryProxy<TPk, TPv> oldDict, Dictionary<int, TDv> newDict, out Dictionary<TPk, TDv> reassignDict)
            where TPk : struct, IConvertible
            where TPv : ObjectBase
            where TDv : Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            // Mirrors the string-key variant, but old enum keys are converted with GetIntFromEnum,
            // which keeps an undefined enum value as its own int instead of -1.
            reassignDict = new Dictionary<TPk, TDv>();
            Dictionary<TPk, TPv> itemsToBeRemoved = new Dictionary<TPk, TPv>();
            Dictionary<long, TDv> newKeyOids = GetOidValuesOfDictionaryData<TDv, int>(newDict);
            foreach (KeyValuePair<TPk, TPv> current in oldDict)
            {
                // A TPk that is not an enum, such as int, makes GetIntFromEnum throw on the first
                // entry, so this variant works only with enum keys.
                int pkInt = GetIntFromEnum(current.Key);
                // Old enum keys are compared by their int value because the new dictionary is
                // keyed by int. Example: an enum member with value 3 matches new key 3.
                if (!newDict.ContainsKey(pkInt))
                {
                    // As in the string variant, the old value is kept only when its OID reappears
                    // among the new values, otherwise null is stored.
                    itemsToBeRemoved.Add(current.Key, newKeyOids.ContainsKey(current.Value.OID_Long) ? current.Value : default(TPv));
                }
                else
                {
                    var newSubValue = newDict[pkInt];
                    // Example: old key 3 with OID 7 and new key 3 with OID 9 puts key 3 with the
                    // new value into reassignDict. If new key 3 also has OID 7, key 3 is left out
                    // of both results.
                    if (newSubValue.OID_Long != current.Value.OID_Long)
                    {
                        reassignDict.Add(current.Key, newDict[pkInt]);
                    }
                }
            }
            return itemsToBeRemoved;
        }
    }
}
