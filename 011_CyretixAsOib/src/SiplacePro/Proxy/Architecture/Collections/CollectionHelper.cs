/*
 * Supports keyed and list collection proxies in two ways: rebuilding record keys and values from
 * the update packets of a create notification, and comparing a proxy collection with incoming data
 * to find entries to drop or rebind. Packets whose property-id name contains "Token" plus a part
 * number carry each part, which is resolved by OID through the Session and its caches. An
 * unresolved server object, Identity or static object comes back as the ObjectNotFound sentinel.
 * The GetOid... methods project dictionaries and lists into maps keyed by OIDs, record ids or enum
 * numbers, keeping the first entry for a repeated key. The GetItemsToBeRemoved... methods diff an
 * old projection against a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Holds no state apart from the two static fields; every method works only on its arguments
    /// and the Session passed in.
    /// </summary>
    internal static class CollectionHelper
    {
        /// <summary>
        /// Held for the whole of RemoteCreateRecordKey, so two key creations never interleave; no
        /// other method in this class takes it.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Sentinel returned in place of a key part or value whose OID could not be resolved.
        /// Callers must test it by reference (==), because it is a plain object distinct from null,
        /// and CreateInstance returns null when no packet carries the requested token.
        /// </summary>
        internal static readonly object ObjectNotFound = new object();

        /// <summary>
        /// Resolves an OID to an Identity through the session's no-retry lookup; CreateInstance
        /// treats a null result as a missing object.
        /// </summary>
        internal static Identity GetIdentity(int nOid, Session session)
        {
            return session.GetIdentityNoRetry(nOid);
        }

        /// <summary>
        /// Builds the key object for a record from its raw key parts. With one part, the part
        /// itself is the key; with more, the first constructor of typeKey is invoked with the parts
        /// in order. On both paths an int part whose declared key type is Identity is swapped for
        /// the Identity with that OID, and the swap is written back into the caller's keys list.
        /// Example: keys [42, 3] with keyTypes [Identity, int] set keys[0] to the Identity of OID
        /// 42, then build typeKey from (that Identity, 3).
        /// </summary>
        internal static object GetKeyFromObjects(List<object> keys, Type typeKey, List<Type> keyTypes, Session session)
        {
            if (keys.Count == 1)
            {
                if ((keyTypes[0] == typeof(Identity)) && keys[0] is int)
                {
                    int nOid = (int)keys[0];
                    keys[0] = GetIdentity(nOid, session);
                }
                return keys[0];
            }
            else
            {
                // The constructor's parameters must match keyTypes in count and order, because the
                // keys list is passed as the argument array unchanged apart from the OID
                // conversions.
                ConstructorInfo info = typeKey.GetConstructors()[0];
                for (int i = 0; i < keyTypes.Count; i++)
                {
                    if ((keyTypes[i] == typeof(Identity)) && keys[i] is int)
                    {
                        int nOid = (int)keys[i];
                        keys[i] = GetIdentity(nOid, session);
                    }
                }
                return info.Invoke(keys.ToArray());
            }
        }

        /// <summary>
        /// Extracts the InternalIObject parts of a record key. A key that is itself an
        /// InternalIObject yields just that object. A two-part key is read as a KeyValuePair
        /// through its Key and Value properties. A three-part key is read as
        /// KeyValuePair&lt;KeyValuePair&lt;a, b&gt;, c&gt;, taking Key.Key, Key.Value and Value.
        /// Parts that are not InternalIObject, such as enum or int values, are left out, so the
        /// result can hold fewer entries than keyTypes.
        /// </summary>
        internal static List<InternalIObject> GetIObjectKeysFromKey(object key, List<Type> keyTypes)
        {
            List<InternalIObject> objectKeys = new List<InternalIObject>();
            // A null key has no parts, so the empty list is returned.
            if (key == null)
                return objectKeys;

            Type typeKey = key.GetType();
            // A single-part key that is not an InternalIObject has no object parts, so the
            // reflection below is skipped.
            if (keyTypes.Count <= 1 && !(key is InternalIObject))
            {
                return objectKeys;
            }

            var InternalIObjectTypedKey = key as InternalIObject;
            if (InternalIObjectTypedKey != null)
            {
                objectKeys.Add(InternalIObjectTypedKey);
            }
            else
            {
                // Reflection is used because the generic KeyValuePair type of the key is known
                // only at run time; with more than three key types nothing is added past this
                // point.
                PropertyInfo info = typeKey.GetProperty("Key");
                object valueKey1 = info.GetValue(key, null);
                if (keyTypes.Count == 3)
                {
                    // The inner pair's Key and Value properties are looked up on the declared type
                    // of the outer Key property, which is the nested KeyValuePair.
                    PropertyInfo info2k = info.PropertyType.GetProperty("Key");
                    object valueKey2Key = info2k.GetValue(valueKey1, null);
                    InternalIObject objectKey2Key = valueKey2Key as InternalIObject;
                    if (objectKey2Key != null)
                    {
                        objectKeys.Add(objectKey2Key);
                    }

                    PropertyInfo info2v = info.PropertyType.GetProperty("Value");
                    object valueKey2V = info2v.GetValue(valueKey1, null);
                    InternalIObject objectKey2V = valueKey2V as InternalIObject;
                    if (objectKey2V != null)
                    {
                        objectKeys.Add(objectKey2V);
                    }

                    // The third part sits in the outer pair's Value.
                    PropertyInfo infov = typeKey.GetProperty("Value");
                    object valueKeyV = infov.GetValue(key, null);
                    InternalIObject objectKeyV = valueKeyV as InternalIObject;
                    if (objectKeyV != null)
                    {
                        objectKeys.Add(objectKeyV);
                    }

                }
                else if (keyTypes.Count == 2)
                {
                    InternalIObject object1 = valueKey1 as InternalIObject;
                    if (object1 != null)
                    {
                        objectKeys.Add(object1);
                    }


                    PropertyInfo info3 = typeKey.GetProperty("Value");
                    object valueKey2 = info3.GetValue(key, null);
                    InternalIObject object2 = valueKey2 as InternalIObject;
                    if (object2 != null)
                    {
                        objectKeys.Add(object2);
                    }


                }

            }

            return objectKeys;

        }

        /// <summary>
        /// Rebuilds a record key from a create notification. Tokens 1, 2 and 3 name the first,
        /// second and third key parts. A two-part key is built by constructorInfos[0] from (part1,
        /// part2). A three-part key nests that pair and passes it with part3 to
        /// constructorInfos[1]. Resolution stops at the first part that comes back as
        /// ObjectNotFound, so later parts are not looked up and no partial key is returned. A
        /// single-part key is returned exactly as CreateInstance gives it, which may be the
        /// sentinel or null.
        /// </summary>
        internal static object RemoteCreateRecordKey(List<Type> keyTypes, List<ConstructorInfo> constructorInfos, IObject parent,
            NotificationCreateSubObject notificationCreate, Session session)
        {
            lock (Lock)
            {
                // Three key types mean a key shaped KeyValuePair<KeyValuePair<part1, part2>,
                // part3>.
                if (keyTypes.Count == 3)
                {
                    object Key1 = CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                    if (Key1 == ObjectNotFound)
                        return ObjectNotFound;

                    object Key2 = CreateInstance(2, parent, keyTypes[1], notificationCreate, session);
                    if (Key2 == ObjectNotFound)
                        return ObjectNotFound;

                    // The inner pair is built before part 3 is resolved; if part 3 is missing,
                    // this pair is discarded.
                    object Key1Key2 = constructorInfos[0].Invoke(new object[] { Key1, Key2 });

                    object Key3 = CreateInstance(3, parent, keyTypes[2], notificationCreate, session);
                    if (Key3 == ObjectNotFound)
                        return ObjectNotFound;

                    return constructorInfos[1].Invoke(new object[] { Key1Key2, Key3 });
                }
                else if (keyTypes.Count == 2)
                {
                    object Key1 = CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                    if (Key1 == ObjectNotFound)
                        return ObjectNotFound;
                    object Key2 = CreateInstance(2, parent, keyTypes[1], notificationCreate, session);
                    if (Key2 == ObjectNotFound)
                        return ObjectNotFound;
                    return constructorInfos[0].Invoke(new object[] { Key1, Key2 });
                }
                else
                {
                    // Any count other than 2 or 3 lands here and uses only token 1 and
                    // keyTypes[0].
                    return CreateInstance(1, parent, keyTypes[0], notificationCreate, session);
                }
            }
        }

        /// <summary>
        /// Resolves a record's value from the packet for the given token. It follows the same rules
        /// and gives the same results (object, ObjectNotFound or null) as the key parts, but does
        /// not take Lock.
        /// </summary>
        internal static object RemoteCreateRecordValue(int tokenId, Type type, IObject parent, NotificationCreateSubObject notificationCreate, Session session)
        {
            object value = CreateInstance(tokenId, parent, type, notificationCreate, session);
            return value;
        }

        /// <summary>
        /// Finds the value for one token in the notification's update packets, choosing how to
        /// resolve it by the target type. Direct ServerObjectBase subclasses and the two interface
        /// names checked first are fetched from the session by OID. NonServerObjectBase subclasses
        /// are looked up in caches and parents, or created. Other types with a base type take the
        /// packet value as an enum, an Identity, a cached StaticObjectBase or the raw value. Other
        /// interface types have a null BaseType and fall through every branch, returning null, as
        /// does any type whose token no packet matches.
        /// </summary>
        private static object CreateInstance(int tokenid, IObject parent, System.Type type, NotificationCreateSubObject notificationCreate, Session session)
        {
            object value = null;
            // Only a direct base type of ServerObjectBase matches here; a deeper subclass goes to
            // the later branches.
            if (type.Name == "IFeederType" || type.Name == "IReserveType" || type.BaseType != null && type.BaseType == typeof(ServerObjectBase))
            {
                NotificationUpdate notificationUpdate = notificationCreate.NotificationUpdate;
                if (notificationUpdate != null)
                {
                    foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
                    {
                        PropertyId prop = ((PropertyId)packet.PropertyId_Int);
                        // A packet is chosen when the name of its PropertyId enum member contains
                        // "Token" plus the token number, as StationSetupCollection_Token1 does for
                        // token 1; the first such packet wins.
                        if (prop.ToString().Contains("Token" + tokenid))
                        {
                            // For object parts the packet value is the OID; the cast requires it
                            // to be boxed as an int.
                            int k = (int)packet.NewValue;
                            value = session.GetObject(k);
                            if (value == null)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "CollectionHelper.CreateInstance() did not get {0} with OID {1}", type.Name, k);
                                value = ObjectNotFound;
                            }
                            // Stops at the first matching packet whether or not the object was
                            // found.
                            break;
                        }
                    }
                }
            }
            else if (type.BaseType != null)
            {
                if (type.BaseType == typeof(NonServerObjectBase))
                {
                    var notificationUpdate = notificationCreate.NotificationUpdate;
                    if (notificationUpdate != null)
                    {
                        foreach (var packet in notificationUpdate.Packets)
                        {
                            var prop = ((PropertyId)packet.PropertyId_Int);
                            // Unlike the other branches, a matching packet whose value is not an
                            // int is passed over, and the search goes on to later packets.
                            if (prop.ToString().Contains("Token" + tokenid) && packet.NewValue is int)
                            {
                                int k = (int)packet.NewValue;
                                // A static non-server object cached for this OID and type is
                                // reused before any parent is searched.
                                var nonServerRef = session.ObjectCache.GetStaticNonServerReference(k, type);
                                if (nonServerRef != null)
                                    return nonServerRef;

                                // Without a parent that has a server parent, lookup goes straight
                                // to the get-or-create fallback below.
                                if (parent?.ServerParent != null)
                                {
                                    switch (prop)
                                    {
                                        // Station setups are searched in the setup's line. A setup
                                        // whose Line is null is reloaded first, and Line is
                                        // checked again after the reload before it is searched.
                                        case PropertyId.StationSetupCollection_Token1:
                                            var setupCand = parent.ServerParent as Setup;
                                            if(setupCand != null && setupCand.Line == null)
                                            {
                                                setupCand.Reload();
                                            }
                                            if(setupCand?.Line != null)
                                            {
                                                nonServerRef = setupCand.Line.FindObject(k) as NonServerObjectBase;
                                            }
                                            break;
                                        // Cluster recipe entries are found directly among the
                                        // server parent's objects by OID.
                                        case PropertyId.ClusterRecipeCollection_Token2:
                                        case PropertyId.ClusterRecipeRefCollection_Token1:                                           
                                            nonServerRef = parent.ServerParent.FindObject(k) as NonServerObjectBase;
                                            break;
                                        // The ?. makes a null SecurityManagerNoLoad leave
                                        // nonServerRef null, so the fallback applies.
                                        case PropertyId.SecurityCollection_Token1:
                                            nonServerRef = session.SecurityManagerNoLoad?.FindObject(k) as NonServerObjectBase;
                                            break;
                                        // Other property ids leave nonServerRef null, so the
                                        // fallback decides.
                                        default:
                                            break;
                                            
                                    }
                                }

                                if (nonServerRef == null)
                                {
                                    // Fallback: ObjectInstanceHelper gets or creates the object
                                    // from the notification, parent and type.
                                    nonServerRef = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification(session, notificationCreate, parent, type);
                                }
                                 
                                return nonServerRef;
                            }
                        }
                    }

                    // Reached when there is no update, or no packet carries an int for this token;
                    // the same fallback is used, with no OID to go on.
                    return ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification(session, notificationCreate, parent, type);
                }            



                // Remaining types: enums, Identity, StaticObjectBase subclasses and plain values
                // taken straight from the packet.
                NotificationUpdate notificationUpdate2 = notificationCreate.NotificationUpdate;
                if (notificationUpdate2 != null)
                {
                    foreach (NotificationUpdatePacket packet in notificationUpdate2.Packets)
                    {
                        PropertyId prop = ((PropertyId)packet.PropertyId_Int);
                        if (prop.ToString().Contains("Token" + tokenid))
                        {
                            if (type.IsEnum)
                            {
                                // Enum.ToObject converts the boxed numeric packet value into the
                                // target enum type, even when no member has that number.
                                value = Enum.ToObject(type, packet.NewValue);
                            }
                            else
                            {
                                value = packet.NewValue;
                                // Only int packet values are resolved as OIDs. Other values, and
                                // ints for types that are neither Identity nor StaticObjectBase,
                                // are returned unchanged.
                                if (value is int)
                                {
                                    // The type is matched by name, so any type named Identity
                                    // takes this path.
                                    if (type.Name == "Identity")
                                    {
                                        int k = (int)value;
                                        Identity id = GetIdentity(k, session);
                                        if (id != null)
                                        {
                                            value = id;
                                        }
                                        else
                                        {
                                            Logger.DoLog(Logger.LogLevel.Info, "CollectionHelper.CreateInstance() did not get Identity with OID {0}", k);
                                            value = ObjectNotFound;
                                        }
                                    }
                                    else if (type.BaseType == typeof(StaticObjectBase))
                                    {
                                        int k = (int)value;
                                        // StaticObjectBase parts are served only from the
                                        // session's cached resource objects. A cache miss is
                                        // logged at Error level, unlike the Info level used for
                                        // the other misses.
                                        StaticObjectBase cachedResourceObject = session.GetCachedResourceObject(k) as StaticObjectBase;
                                        if (cachedResourceObject != null)
                                        {
                                            value = cachedResourceObject;
                                        }
                                        else
                                        {
                                            value = ObjectNotFound;
                                            Logger.DoLog(Logger.LogLevel.Error, "CollectionHelper.CreateInstance() did not get {0} with OID {1}", type.Name, k);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }
            return value;
        }



        /// <summary>
        /// Projects a data dictionary whose values are (int, value) pairs into a map keyed by that
        /// int, holding the original key and the inner value; the first entry for a repeated int
        /// wins. The Simple removal methods compare this against GetOidKeysOfDictionaryProxySimple,
        /// so the int is matched against proxy record ids. Example: {"a": (4, x), "b": (4, y)}
        /// gives {4: ("a", x)}.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryDataSimple<TP, TK>(IDictionary<TK, KeyValuePair<int, TP>> dictionary)
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Value.Key))
                {
                    returnDict.Add(pair.Value.Key, new KeyValuePair<TK, TP>(pair.Key, pair.Value.Value));
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Projects a proxy dictionary into a map keyed by each entry's collection record id.
        /// Entries with no collection record are left out, and for a repeated record id the first
        /// entry is kept.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryProxySimple<TP, TK>(DictionaryProxy<TK, TP> dictionary)
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                var collectionRecord = dictionary.GetCollectionRecord(pair.Key);
                if (collectionRecord != null)
                {
                    if (!returnDict.ContainsKey(collectionRecord.RecordId))
                    {
                        returnDict.Add(collectionRecord.RecordId, new KeyValuePair<TK, TP>(pair.Key, pair.Value));
                    }
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Keys proxy entries by the OID of their IObject key, keeping the first entry for a
        /// repeated OID.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary) where TK : IObject
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Key.OID))
                {
                    returnDict.Add(pair.Key.OID, new KeyValuePair<TK, TP>(pair.Key, pair.Value));
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Like GetOidKeysOfDictionaryProxy, but the device key's OID is read through its Identity.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<IDownloadableDevice, TP>> GetOidKeysOfIDownloadableDeviceProxy<TP>(IDictionary<IDownloadableDevice, TP> dictionary)
        {
            var returnDict = new Dictionary<int, KeyValuePair<IDownloadableDevice, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Key.Identity.OID))
                {
                    returnDict.Add(pair.Key.Identity.OID, new KeyValuePair<IDownloadableDevice, TP>(pair.Key, pair.Value));
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Keys data entries by OID, read from the key when it is a data Identity, or else when it
        /// is a data ObjectBase. Keys of any other type are left out, so in GetItemsToBeRemoved an
        /// old entry with that OID looks absent and is reported for removal.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TP>> GetOidKeysOfDictionaryData<TK, TP>(IDictionary<TK, TP> dictionary) where TK : class
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {

                var key = pair.Key as SiplacePro.Contracts.Data.Architecture.Objects.Identity;
                if (key != null)
                {
                    if (!returnDict.ContainsKey(key.OID))
                    {
                        returnDict.Add(key.OID, new KeyValuePair<TK, TP>(pair.Key, pair.Value));
                    }
                }
                else
                {
                    var objKey = pair.Key as SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
                    if (objKey != null)
                    {
                        if (!returnDict.ContainsKey(objKey.OID))
                        {
                            returnDict.Add(objKey.OID, new KeyValuePair<TK, TP>(pair.Key, pair.Value));
                        }
                    }
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Keys data device entries by their Identity's OID; devices with a null Identity are
        /// skipped.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<SiplacePro.Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>> GetOidKeysOfIDownloadableDeviceData<TP>(IDictionary<SiplacePro.Contracts.Data.Business.Interfaces.IDownloadableDevice, TP> dictionary)
        {
            var returnDict = new Dictionary<int, KeyValuePair<SiplacePro.Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                var key = pair.Key.Identity;
                if (key != null)
                {
                    if (!returnDict.ContainsKey(key.OID))
                    {
                        returnDict.Add(key.OID, new KeyValuePair<SiplacePro.Contracts.Data.Business.Interfaces.IDownloadableDevice, TP>(pair.Key, pair.Value));
                    }
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Keys two-object data keys by the pair (first key OID, second key OID), keeping the first
        /// entry for a repeated pair. Example: key (A with OID 3, B with OID 8) maps under (3, 8).
        /// </summary>
        internal static Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidOf2ObjectKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
            where TDk1 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            var returnDict = new Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<int, int> key = new KeyValuePair<int, int>(pair.Key.Key.OID, pair.Key.Value.OID);
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Keys three-part data keys by ((Identity OID, object OID), number of the third part),
        /// converting the third part with GetInt. Example: ((Identity 3, object 8), enum member
        /// numbered 2) maps under ((3, 8), 2).
        /// </summary>
        internal static Dictionary<KeyValuePair<KeyValuePair<int, int>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>> GetOidOf3ObjectKeysOfDictionaryData<TDk1, TDk2, TDk3, TDv>(
            IDictionary<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv> dictionary)
            where TDk1 : SiplacePro.Contracts.Data.Architecture.Objects.Identity
            where TDk2 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk3 : struct, IConvertible
        {
            var returnDict = new Dictionary<KeyValuePair<KeyValuePair<int, int>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<KeyValuePair<int, int>, int> key =
                    new KeyValuePair<KeyValuePair<int, int>, int>(
                            new KeyValuePair<int, int>(pair.Key.Key.Key.OID, pair.Key.Key.Value.OID),
                             GetInt(pair.Key.Value)
                            );                    
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Keys (Identity, enum or int) data keys by (Identity OID, GetInt of the second part).
        /// </summary>
        internal static Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidOfIdentityAndEnumKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
           where TDk1 : SiplacePro.Contracts.Data.Architecture.Objects.Identity
            where TDk2 : struct, IConvertible
        {
            var returnDict = new Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<int, int> key =
                    new KeyValuePair<int, int>(
                            pair.Key.Key.OID,
                             GetInt(pair.Key.Value)
                            );
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        

        /// <summary>
        /// Proxy counterpart of GetOidOf3ObjectKeysOfDictionaryData; it produces the same ((OID,
        /// OID), int) keys, so the two maps can be compared directly.
        /// </summary>
        internal static Dictionary<KeyValuePair<KeyValuePair<int, int>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>> GetOidOf3ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPk3, TDv>(IDictionary<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv> dictionary)
            where TPk1 : IObject
            where TPk2 : IObject
            where TPk3 : struct, IConvertible
        {
            var returnDict = new Dictionary<KeyValuePair<KeyValuePair<int, int>, int>, KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<KeyValuePair<int, int>, int> key =
                    new KeyValuePair<KeyValuePair<int, int>, int>(
                            new KeyValuePair<int, int>(pair.Key.Key.Key.OID, pair.Key.Key.Value.OID),
                             GetInt(pair.Key.Value)
                            );
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TDv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Keys (object, enum or int) data keys by (object OID, GetInt of the second part).
        /// </summary>
        internal static Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>> GetOidAndEnumIntOfKeysOfDictionaryData<TDk1, TDk2, TDv>(IDictionary<KeyValuePair<TDk1, TDk2>, TDv> dictionary)
           where TDk1 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase where TDk2 : struct, IConvertible
        {
            var returnDict = new Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<int, int> key =
                    new KeyValuePair<int, int>(
                            pair.Key.Key.OID,
                             GetInt(pair.Key.Value)
                            );
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<TDk1, TDk2>, TDv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Keys entries by the number GetInt gives for their enum or int key. Undefined enum values
        /// all map to -1, so only the first of them is kept.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TV>> GetEnumIntOfKeyOfDictionary<TK, TV>(IDictionary<TK, TV> dictionary) 
            where TK : struct, IConvertible
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TV>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                int key = GetInt(pair.Key);
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<TK, TV>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Proxy form of the (OID, number) projection; GetItemsToBeRemovedIdentityKeyAndEnumKey and
        /// GetItemsToBeRemovedIObjectKeyAndEnumKey both use it for the old side.
        /// </summary>
        internal static Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> GetOidAndEnumIntOfKeysOfDictionaryProxy<TPk1, TPk2, TPv>(IDictionary<KeyValuePair<TPk1, TPk2>, TPv> dictionary)
            where TPk1 : IObject 
            where TPk2 : struct, IConvertible
        {
            var returnDict = new Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<int, int> key =
                    new KeyValuePair<int, int>(
                            pair.Key.Key.OID,
                             GetInt(pair.Key.Value)
                            );
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Proxy form of GetOidOf2ObjectKeysOfDictionaryData, keyed by (first key OID, second key
        /// OID).
        /// </summary>
        internal static Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>> GetOidOf2ObjectKeysOfDictionaryProxy<TPk1, TPk2, TPv>(IDictionary<KeyValuePair<TPk1, TPk2>, TPv> dictionary)
            where TPk1 : IObject
            where TPk2 : IObject
        {
            var returnDict = new Dictionary<KeyValuePair<int, int>, KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                KeyValuePair<int, int> key = new KeyValuePair<int, int>(pair.Key.Key.OID, pair.Key.Value.OID);
                if (!returnDict.ContainsKey(key))
                {
                    returnDict.Add(key, new KeyValuePair<KeyValuePair<TPk1, TPk2>, TPv>(pair.Key, pair.Value));
                }

            }
            return returnDict;
        }

        /// <summary>
        /// Maps each value's OID to the value, dropping the keys; for a repeated OID the first
        /// value is kept.
        /// </summary>
        internal static Dictionary<int, TP> GetOidValuesOfDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary) where TP : ObjectBase
        {
            var returnDict = new Dictionary<int, TP>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Value.OID))
                {
                    returnDict.Add(pair.Value.OID, pair.Value);
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Data form of GetOidValuesOfDictionaryProxy. The primitive-key removal methods use it to
        /// ask whether an old value's OID appears anywhere among the new values.
        /// </summary>
        internal static Dictionary<int, TP> GetOidValuesOfDictionaryData<TP, TK>(IDictionary<TK, TP> dictionary) where TP : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            var returnDict = new Dictionary<int, TP>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Value.OID))
                {
                    returnDict.Add(pair.Value.OID, pair.Value);
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Like GetOidValuesOfDictionaryProxy, but keeps the whole key/value pair under the value's
        /// OID.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<TK, TP>> GetOidsOfValuesDictionaryProxy<TP, TK>(IDictionary<TK, TP> dictionary) where TP : ObjectBase
        {
            var returnDict = new Dictionary<int, KeyValuePair<TK, TP>>(dictionary.Count);

            foreach (var pair in dictionary)
            {
                if (!returnDict.ContainsKey(pair.Value.OID))
                {
                    returnDict.Add(pair.Value.OID, pair);
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Maps each list item's OID to (its position in the list, the item). The position counts
        /// every item, including skipped repeats, so it stays the real list index. Example: [A(OID
        /// 5), B(OID 5), C(OID 7)] gives {5: (0, A), 7: (2, C)}.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, TP>> GetOidDictionaryProxy<TP>(IList<TP> list) where TP : ObjectBase
        {
            var dict = new Dictionary<int, KeyValuePair<int, TP>>(list.Count);

            int i = 0;
            foreach (TP pair in list)
            {
                if (!dict.ContainsKey(pair.OID))
                {
                    dict.Add(pair.OID, new KeyValuePair<int, TP>(i, pair));
                }
                i++;
            }

            return dict;
        }

        /// <summary>
        /// Maps each list proxy entry's record id to (its index, its value), keeping the first
        /// index for a repeated record id.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, T>> GetRecordIdsOfSimpleListProxy<T>(ListProxy<T> list)
        {
            var dict = new Dictionary<int, KeyValuePair<int, T>>(list.Count);

            for (int i = 0; i < list.Count; i++)
            {
                var item = list.GetCollectionRecord(i);
                if (!dict.ContainsKey(item.RecordId))
                {
                    dict.Add(item.RecordId, new KeyValuePair<int, T>(i, item.Value));
                }
            }

            return dict;
        }

        /// <summary>
        /// Maps each proxy entry's OID to a pair whose inner part holds the entry's record id and
        /// the item; for a repeated OID the first entry is kept.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, KeyValuePair<int, TP>>> GetOidDictionaryProxySimple<TP>(ListProxy<TP> listProxy)
            where TP : ObjectBase
        {
            var dict = new Dictionary<int, KeyValuePair<int, KeyValuePair<int, TP>>>(listProxy.Count);

            int i = 0;
            for (int n = 0; n < listProxy.Count; n++)
            {
                var collectionItem = listProxy.GetCollectionRecord(n);
                var pair = collectionItem.Value;
                if (!dict.ContainsKey(pair.OID))
                {
                    dict.Add(pair.OID, new KeyValuePair<int, KeyValuePair<int, TP>>(i, new KeyValuePair<int, TP>(collectionItem.RecordId, pair)));
                }
            }

            return dict;
        }

        /// <summary>
        /// Data form of GetOidDictionaryProxy: OID to (list position, item), keeping the first
        /// occurrence.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, T>> GetOidDictionaryData<T>(IList<T> list) where T : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            var dict = new Dictionary<int, KeyValuePair<int, T>>(list.Count);

            int i = 0;
            foreach (T pair in list)
            {
                if (!dict.ContainsKey(pair.OID))
                {
                    dict.Add(pair.OID, new KeyValuePair<int, T>(i, pair));
                }
                i++;
            }

            return dict;
        }

        /// <summary>
        /// Matches the new data list against the existing proxy list by OID. For each new position
        /// that refers to an object already present, it returns that existing proxy object;
        /// positions of objects not in the old list are absent from the result. Example: old [A(5),
        /// B(9)] and new [X(9), Y(3), Z(5)] give {0: B, 2: A}.
        /// </summary>
        internal static Dictionary<int, TP> GetNewIndexesAndObjects<T, TP>(IList<TP> oldList, IList<T> newList)
            where T : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TP : ObjectBase
        {
            var indexedObjects = new Dictionary<int, TP>();

            // Indexing the old list by OID turns each new item into a single lookup; a repeated
            // OID in the old list resolves to its first occurrence.
            var oldPairs = GetOidDictionaryProxy(oldList);

            int index = 0;
            foreach (var pair2 in newList)
            {
                int key2 = pair2.OID;
                if (oldPairs.ContainsKey(key2))
                {
                    KeyValuePair<int, TP> value = oldPairs[key2];
                    TP various = value.Value;
                    indexedObjects.Add(index, various);
                }
                index++;
            }

            return indexedObjects;
        }

        /// <summary>
        /// Same matching as GetNewIndexesAndObjects, for new items given as (int, object) pairs;
        /// only the object's OID is compared, and the int is ignored.
        /// </summary>
        internal static Dictionary<int, TP> GetNewIndexesAndObjectsSimple<T, TP>(ListProxy<TP> oldList, IList<KeyValuePair<int, T>> newList)
            where T : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TP : ObjectBase
        {
            var indexedObjects = new Dictionary<int, TP>();

            var oldPairs = GetOidDictionaryProxy(oldList);

            int index = 0;
            foreach (var pair2 in newList)
            {
                int key2 = pair2.Value.OID;
                if (oldPairs.ContainsKey(key2))
                {
                    KeyValuePair<int, TP> value = oldPairs[key2];
                    TP various = value.Value;
                    indexedObjects.Add(index, various);
                }
                index++;
            }

            return indexedObjects;
        }

        /// <summary>
        /// Returns the number of an enum value and rejects a non-enum type argument with
        /// ArgumentException. Convert.ToInt32 throws OverflowException for a member outside the int
        /// range, such as a large member of a long-based enum.
        /// </summary>
        internal static int GetIntFromEnum<TS>(TS enumValue) where TS : struct, IConvertible
        {
            if (!typeof(TS).IsEnum)
                throw new ArgumentException(string.Format("S({0}) must be an enumerated type", typeof(TS).FullName));

            return Convert.ToInt32(enumValue, CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Returns an int argument as is. For an enum, it returns the value's number when that
        /// number belongs to a defined member, and -1 otherwise; any other struct type throws
        /// ArgumentException. Example: for an enum with members numbered 0 and 1, a value cast from
        /// 5 gives -1. Because the result becomes part of comparison keys, all such values collide
        /// with each other.
        /// </summary>
        internal static int GetInt<TS>(TS enumValue) where TS : struct, IConvertible
        {
            if (enumValue is int)
                return Convert.ToInt32(enumValue, CultureInfo.InvariantCulture);

            if (!typeof(TS).IsEnum)
                throw new ArgumentException("S must be an enumerated type");
            foreach (TS e in Enum.GetValues(typeof(TS))) 
            {
                int retVal_ = Convert.ToInt32(e, CultureInfo.InvariantCulture);
                if (retVal_ == (Convert.ToInt32(enumValue, CultureInfo.InvariantCulture)))
                {
                    return retVal_;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the keys of the old proxy dictionary whose OID has no match in the new data
        /// dictionary, found by comparing the two OID projections. An entry whose OID matches
        /// stays, even when the key objects are different instances.
        /// </summary>
        internal static List<TK> GetItemsToBeRemoved<TS, T, TK, TL>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TS, T> newDict)
            where TS : class
            where T : class
            where TK : IObject
            where TL : IObject
        {
            var newKeyOids = GetOidKeysOfDictionaryData(newDict);
            var oldKeyOids = GetOidKeysOfDictionaryProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<TK>();
        }

        /// <summary>
        /// Device-keyed version of GetItemsToBeRemoved that compares Identity OIDs; a new device
        /// with a null Identity does not count as present.
        /// </summary>
        internal static List<IDownloadableDevice> GetItemsToBeRemoved<T, TL>(ref DictionaryProxy<IDownloadableDevice, TL> oldDict, IDictionary<SiplacePro.Contracts.Data.Business.Interfaces.IDownloadableDevice, T> newDict)
             where T : class
            where TL : IObject
        {
            var newKeyOids = GetOidKeysOfIDownloadableDeviceData(newDict);
            var oldKeyOids = GetOidKeysOfIDownloadableDeviceProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<IDownloadableDevice>();

        }

        /// <summary>
        /// Returns the old proxy list items whose OID does not appear in the new data list; a
        /// repeated OID in the old list is reported once.
        /// </summary>
        internal static List<TK> GetListItemsToBeRemoved<TS, TK>(ref ListProxy<TK> oldList, IList<TS> newList)
            where TS : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TK : ObjectBase
        {
            var newKeyOids = GetOidDictionaryData(newList);
            var oldKeyOids = GetOidDictionaryProxy(oldList);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Value)


                        .ToList<TK>();
        }

        /// <summary>
        /// Compares by record id. The new list's (int, value) pairs are keyed by their int, the old
        /// proxy is keyed by its collection record ids, and old items whose record id is missing
        /// from the new ints are returned.
        /// </summary>
        internal static List<TK> GetListItemsToBeRemovedPrimitive<TS, TK>(ref ListProxy<TK> oldList, List<KeyValuePair<int, TS>> newList)
        {
            var newKeyOids = GetOidKeysOfListDataSimple(newList);
            var oldKeyOids = GetOidKeysOfListProxySimple(oldList);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value)


                        .ToList<TK>();
        }

        /// <summary>
        /// Maps each record id to the item at the same index, keeping the first index for a
        /// repeated id.
        /// </summary>
        internal static Dictionary<int, TK> GetOidKeysOfListProxySimple<TK>(ListProxy<TK> list)
        {
            var dict = new Dictionary<int, TK>(list.Count);

            for (int i = 0; i < list.Count; i++)
            {
                var item = list.GetCollectionRecord(i);
                if (!dict.ContainsKey(item.RecordId))
                {
                    dict.Add(item.RecordId, list[i]);
                }
            }

            return dict;
        }

        /// <summary>
        /// Maps the int of each pair to its value, keeping the first occurrence.
        /// </summary>
        internal static Dictionary<int, TS> GetOidKeysOfListDataSimple<TS>(List<KeyValuePair<int, TS>> list)
        {
            var dict = new Dictionary<int, TS>(list.Count);

            foreach (var pair in list)
            {
                if (!dict.ContainsKey(pair.Key))
                {
                    dict.Add(pair.Key, pair.Value);
                }
            }

            return dict;
        }

        /// <summary>
        /// Returns the old proxy keys whose record id does not appear among the ints inside the new
        /// dictionary's values; the keys themselves are never compared, so they can be of any type.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimple<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<int, T>> newDict)
        {
            var newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            var oldKeyOids = GetOidKeysOfDictionaryProxySimple(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<TK>();
        }
        /// <summary>
        /// Same record-id comparison as GetItemsToBeRemovedSimple, with the old keys limited to
        /// IObject.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimpleObject<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<int, T>> newDict)
            where TK : IObject
        {
            var newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            var oldKeyOids = GetOidKeysOfDictionaryProxySimple(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<TK>();
        }
        /// <summary>
        /// Same record-id comparison, with enum or int keys on both sides; again the keys
        /// themselves are not compared.
        /// </summary>
        internal static List<TK> GetItemsToBeRemovedSimpleEnum<T, TK, TL, TM>(ref DictionaryProxy<TK, TL> oldDict, IDictionary<TM, KeyValuePair<int, T>> newDict)
            where TK : struct, IConvertible
            where TM : struct, IConvertible
        {
            var newKeyOids = GetOidKeysOfDictionaryDataSimple(newDict);
            var oldKeyOids = GetOidKeysOfDictionaryProxySimple(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<TK>();
        }

        /// <summary>
        /// Returns old (object, object) keys whose pair of OIDs is missing from the new data.
        /// Example: old key (OID 3, OID 8) stays only if some new key has first OID 3 and second
        /// OID 8.
        /// </summary>
        internal static List<KeyValuePair<TPk1, TPk2>> GetItemsToBeRemoved2IObjectKeys<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<KeyValuePair<TPk1, TPk2>, TPv> oldDict,
            IDictionary<KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : IObject
            where TPk2 : IObject
            where TDk1 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            var newKeyOids = GetOidOf2ObjectKeysOfDictionaryData(newDict);
            var oldKeyOids = GetOidOf2ObjectKeysOfDictionaryProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<KeyValuePair<TPk1, TPk2>>();
        }

        /// <summary>
        /// Returns old three-part keys whose ((Identity OID, object OID), number) is missing from
        /// the new data; the third part is compared through GetInt on both sides.
        /// </summary>
        internal static List<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>> GetItemsToBeRemoved3<TPk1, TPk2, TPk3, TPv, TDk1, TDk2, TDk3, TDv>(ref DictionaryProxy<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>, TPv> oldDict,
            IDictionary<KeyValuePair<KeyValuePair<TDk1, TDk2>, TDk3>, TDv> newDict)
            where TPk1 : Identity
            where TPk2 : IObject
            where TPk3 : struct, IConvertible
            where TDk1 : SiplacePro.Contracts.Data.Architecture.Objects.Identity
            where TDk2 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk3 : struct, IConvertible
        {
            var newKeyOids = GetOidOf3ObjectKeysOfDictionaryData(newDict);
            var oldKeyOids = GetOidOf3ObjectKeysOfDictionaryProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<KeyValuePair<KeyValuePair<TPk1, TPk2>, TPk3>>();
        }

        /// <summary>
        /// Returns old (Identity, enum or int) keys whose (OID, number) is absent from the new
        /// data.
        /// </summary>
        internal static List<KeyValuePair<TPk1, TPk2>> GetItemsToBeRemovedIdentityKeyAndEnumKey<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<KeyValuePair<TPk1, TPk2>, TPv> oldDict,
            IDictionary<KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : Identity
            where TPk2 : struct, IConvertible
            where TDk1 : SiplacePro.Contracts.Data.Architecture.Objects.Identity
            where TDk2 : struct, IConvertible
        {
            var newKeyOids = GetOidOfIdentityAndEnumKeysOfDictionaryData(newDict);
            var oldKeyOids = GetOidAndEnumIntOfKeysOfDictionaryProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<KeyValuePair<TPk1, TPk2>>();
        }

        /// <summary>
        /// Same as GetItemsToBeRemovedIdentityKeyAndEnumKey, with an IObject first key on the old
        /// side and a data ObjectBase on the new side.
        /// </summary>
        internal static List<KeyValuePair<TPk1, TPk2>> GetItemsToBeRemovedIObjectKeyAndEnumKey<TPk1, TPk2, TPv, TDk1, TDk2, TDv>(ref DictionaryProxy<KeyValuePair<TPk1, TPk2>, TPv> oldDict,
            IDictionary<KeyValuePair<TDk1, TDk2>, TDv> newDict)
            where TPk1 : IObject
            where TPk2 : struct, IConvertible
            where TDk1 : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
            where TDk2 : struct, IConvertible
        {
            var newKeyOids = GetOidAndEnumIntOfKeysOfDictionaryData(newDict);
            var oldKeyOids = GetOidAndEnumIntOfKeysOfDictionaryProxy(oldDict);

            return (from pair in oldKeyOids
                    where !newKeyOids.ContainsKey(pair.Key)
                    select pair.Value.Key)


                        .ToList<KeyValuePair<TPk1, TPk2>>();
        }

        /// <summary>Gets a Dictionary with items to be removed and a Dictionary to be added in the removeDict. The value to be removed in the colletion must be reference value.
        /// Use only where you remove a reference value (eg. dict_[nr] = &lt;some value&gt;),
        /// otherwise use the other functions see the considder this list of functions before you use it GetItemsToBeRemovedSimple, GetItemsToBeRemovedSimpleEnum,
        /// GetItemsToBeRemoved2IObjectKeys, GetItemsToBeRemoved3, GetItemsToBeRemovedIDKeyAndEnumKey, GetItemsToBeRemovedPrimitive</summary>
        /// <typeparam name="TK">the type of the key</typeparam>
        /// <typeparam name="TPv">the type of the collection to be removed</typeparam>
        /// <typeparam name="TDv">the type of the new collection</typeparam>
        /// <param name="oldDict">the list of items that are currently in the collection</param>
        /// <param name="newDict">the list of the items that are supposed to be in the collection</param>
        /// <param name="reassignDict">the list of items that are supposed to be in the collection but are not in the old dict or the keys are pointing to a diferent OID</param>
        /// <returns>the remove dict</returns>
        public static Dictionary<TK, TPv> GetItemsToBeRemovedPrimiveKeyValueType<TK, TPv, TDv>(DictionaryProxy<TK, TPv> oldDict, Dictionary<TK, TDv> newDict, out Dictionary<TK, TDv> reassignDict)
            where TPv : ObjectBase
            where TDv : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            reassignDict = new Dictionary<TK, TDv>();
            var removeDict = new Dictionary<TK, TPv>();
            // Holds the OIDs of the new dictionary's values, used to tell a value that moved to
            // another key from one that was dropped.
            Dictionary<int, TDv> oldValueOids = GetOidValuesOfDictionaryData(newDict);
            foreach (KeyValuePair<TK, TPv> pair in oldDict)
            {
                // String keys are matched ignoring case by comparing ToLower of both sides; other
                // keys use the dictionary's own equality.
                if (!(pair.Key is string ? ContainsStringKeyString(pair.Key.ToString(), newDict) : newDict.ContainsKey(pair.Key)))
                {
                    // An old key that is gone from the new data is removed. Its old value goes
                    // with it only when the same OID is still a value somewhere in the new
                    // dictionary; otherwise default(TPv), which is null for this class type, is
                    // stored. Example: old {"A": obj 5} with new {"B": obj 5} stores ("A", obj 5);
                    // with new {"B": obj 6} it stores ("A", null).
                    if(oldValueOids.ContainsKey(pair.Value.OID))
                        removeDict.Add(pair.Key, pair.Value);
                    else
                        removeDict.Add(pair.Key, default(TPv));
                }
                else
                {
                    // An exact key match is preferred; otherwise the first new key that is equal
                    // ignoring case is used, and one exists because the containment test above
                    // passed.
                    TK newKey = newDict.ContainsKey(pair.Key) ? pair.Key : newDict.Keys.First(k => k.ToString().ToLower() == pair.Key.ToString().ToLower());
                    // A kept key whose new value has a different OID is reported for rebinding,
                    // under the old key's spelling. Example: old {"A": obj 5} and new {"a": obj 7}
                    // add ("A", obj 7) to reassignDict.
                    if (newDict[newKey].OID != pair.Value.OID)
                    {
                        reassignDict.Add(pair.Key, newDict[newKey]);
                    }

                }
            }
            return removeDict;
        }

        private static bool ContainsStringKeyString<TK, TDv>(string p, Dictionary<TK, TDv> newDict)
        {
            // Case-insensitive containment that converts every key with ToString and ToLower in
            // the current culture; it scans the whole dictionary, so each call is linear in its
            // size.
            return newDict.Select(keyValuePair => keyValuePair.Key.ToString()).Any(keyInDic => keyInDic.ToLower() == p.ToLower());
        }

        public static Dictionary<string, IReferableNamedObject> GetItemsToBeRemovedPrimiveKeyValueType(DictionaryProxy<string, IReferableNamedObject> oldDict, 
            Dictionary<string, SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject> newDict, out Dictionary<string, SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject> reassignDict)
        {
            reassignDict = new Dictionary<string, SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject>();
            var removeDict = new Dictionary<string, IReferableNamedObject>();

            return removeDict;
        }


        /// <summary>Gets a Dictionary with items to be removed and a Dictionary to be added in the removeDict. The value to be removed in the colletion must be reference value.
        /// Use only where you remove a reference value (eg. dict_[nr] = &lt;some value&gt;),
        /// otherwise use the other functions see the considder this list of functions before you use it GetItemsToBeRemovedSimple, GetItemsToBeRemovedSimpleEnum,
        /// GetItemsToBeRemoved2IObjectKeys, GetItemsToBeRemoved3, GetItemsToBeRemovedIDKeyAndEnumKey, GetItemsToBeRemovedPrimitive</summary>
        /// <typeparam name="TPk">the key in the collection</typeparam>
        /// <typeparam name="TPv">the type of the collection to be removed</typeparam>
        /// <typeparam name="TDv">the type of the new collection</typeparam>
        /// <param name="oldDict">the list of items that are currently in the collection</param>
        /// <param name="newDict">the list of the items that are supposed to be in the collection</param>
        /// <param name="reassignDict">the list of items that are supposed to be in the collection but are not in the old dict or the keys are pointing to a diferent OID</param>
        /// <returns>the remove dict</returns>
        public static Dictionary<TPk, TPv> GetItemsToBeRemovedPrimiveKeyEnum<TPk, TPv, TDv>(DictionaryProxy<TPk, TPv> oldDict,
            Dictionary<int, TDv> newDict, out Dictionary<TPk, TDv> reassignDict)
            where TPk : struct, IConvertible
            where TPv : ObjectBase
             where TDv : SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
        {
            // The new dictionary is keyed by the enum's number, so each old enum key is converted
            // with GetIntFromEnum before lookup; a non-enum key type throws ArgumentException
            // there.
            reassignDict = new Dictionary<TPk, TDv>();
            Dictionary<TPk, TPv> removeDict = new Dictionary<TPk, TPv>();
            // OIDs of the new values; as in the string-keyed version, they decide whether a
            // removed key keeps its old value.
            Dictionary<int, TDv> oldValueOids = GetOidValuesOfDictionaryData(newDict);
            foreach (KeyValuePair<TPk, TPv> pair in oldDict)
            {
                int index = GetIntFromEnum(pair.Key);
                if (!newDict.ContainsKey(index))
                {
                    // When the number is missing, the old value is kept in removeDict only if its
                    // OID is still among the new values; otherwise null is stored.
                    if (oldValueOids.ContainsKey(pair.Value.OID))
                        removeDict.Add(pair.Key, pair.Value);
                    else
                        removeDict.Add(pair.Key, default(TPv));
                }
                else
                {
                    // The same number with a different OID marks the key for rebinding to the new
                    // value. Example: old {M2: obj 5} and new {2: obj 9}, with M2 numbered 2, add
                    // (M2, obj 9) to reassignDict.
                    if (newDict[index].OID != pair.Value.OID)
                    {
                        reassignDict.Add(pair.Key, newDict[index]);
                    }

                }
            }
            return removeDict;
        }
    }
}
