using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    ///   Proxy objects are created and managed together with the object cache.
    /// </summary>
    internal static class ObjectInstanceHelper
    {
        /// <summary>
        ///   The dictionary of constructor infos for DC types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContract = new Dictionary<Type, ConstructorInfo>(400);

        /// <summary>
        ///   The dictionary of constructor infos for DC types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContractAid = new Dictionary<Type, ConstructorInfo>(400);

        /// <summary>
        ///   The dictionary of constructor infos for DC types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosNonServerCreateSubObject = new Dictionary<Type, ConstructorInfo>(400);

        /// <summary>
        ///   The dictionary of constructor infos for OID types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosOID = new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        ///   The dictionary of constructor infos for ServerCreateWithTypeFolder types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolder = new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        ///   The dictionary of constructor infos for ServerCreateWithFolder types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolder = new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        ///   The dictionary of constructor infos for ServerCreateWithFolderNameUserText types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolderNameUserText = new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        ///   The dictionary of constructor infos for ServerCreateWithTypeFolderNameUserText types.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolderNameUserText = new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        ///   The types for creating a Non-Server object from createData (subscription).
        /// </summary>
        private static readonly Type[] NonServerCreateSubObjectConstructorTypes = { typeof(IObject), typeof(NotificationCreateSubObject), typeof(Session) };

        /// <summary>
        ///   Special case for ServerObjectFolderConstructor used for creating a new Recipe.
        /// </summary>
        private static readonly Type[] ServerCreateWithFolderConstructorTypes = { typeof(Folder), typeof(Session) };

        /// <summary>
        ///   Special case for ServerObjectTypeFolderConstructor.
        /// </summary>
        private static readonly Type[] ServerCreateWithTypeFolderConstructorTypes = { typeof(ResourceIDs), typeof(Folder), typeof(Session) };

        /// <summary>
        ///   Special case for ServerObjectFolderConstructor used for creating a new Placement.
        /// </summary>
        private static readonly Type[] ServerCreateWithFolderNameUserTextConstructorTypes = { typeof(Folder), typeof(string), typeof(string), typeof(Session) };

        /// <summary>
        ///   Special case for ServerObjectTypeFolderConstructor.
        /// </summary>
        private static readonly Type[] ServerCreateWithTypeFolderNameUserTextConstructorTypes = { typeof(ResourceIDs), typeof(Folder), typeof(string), typeof(string), typeof(Session) };

        /// <summary>
        ///   The types for creating a server object from its OID.
        /// </summary>
        private static readonly Type[] ServerCreateWithOIDConstructorTypes = { typeof(int), typeof(Session) };

        internal static T GetOrCreateServerFromCoupler<T>(Session session, Coupler coupler)
            where T : NamedObjectBase
        {
            // A null coupler yields null without any lookup. Otherwise resolution goes by
            // coupler.OID with T as the type to construct. An object of another type comes back
            // null from the as cast.
            return coupler == null ? default(T) : GetOrCreateServerFromOID(session, coupler.OID, typeof(T)) as T;
        }

        /// <summary>
        ///   Creates a new server object, must be used for types with a ctor that has a ResourceIds parameter.
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "objectType">Type of the object.</param>
        /// <param name = "resourceId">The resource id.</param>
        /// <param name = "folder">The folder.</param>
        /// <returns>The created server object.</returns>
        internal static NamedObjectBase CreateNewServerObjectFromResourceId(Session session, ObjectServerType objectType, ResourceIDs resourceId, Folder folder)
        {
            // The session lock is held through the reflective constructor call. Because C# lock is
            // reentrant, a constructor that calls back into this class on the same thread does not
            // block itself.
            lock (session.LockObject)
            {
                // The ObjectServerType member name is used as a class name in
                // Proxy.Business.Objects, so the enum member and the class must keep the same
                // name. Type.GetType without an assembly name searches only the calling assembly
                // and mscorlib.
                var type = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
                var constructorInfo = GetConstructorInfoServerTypeFolder(type);

                // Null means the class has no constructor taking (ResourceIDs, Folder, Session).
                if (constructorInfo == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. Please use method that takes NO ResourceId as parameter additionally!", objectType));
                }

                // The array order must match ServerCreateWithTypeFolderConstructorTypes.
                return CreateNewServerObject(constructorInfo, new object[] { resourceId, folder, session });
            }
        }

        /// <summary>
        ///   Creates a new server object, must be used for types with a ctor that has NO ResourceIds parameter. Use this method when the objectType is unknown at compile time (and knows all possible types).
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "objectType">Type of the object.</param>
        /// <param name = "folder">The folder.</param>
        /// <returns></returns>
        internal static NamedObjectBase CreateNewServerObjectFromFolder(Session session, ObjectServerType objectType, Folder folder)
        {
            lock (session.LockObject)
            {
                var type = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
                // This lookup needs a (Folder, Session) constructor. Types that require
                // ResourceIDs have none and are rejected below.
                var constructorInfo = GetConstructorInfoServerFolder(type);

                if (constructorInfo == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. Please use method that takes a ResourceId as parameter additionally!", objectType));
                }

                // The array order must match ServerCreateWithFolderConstructorTypes.
                return CreateNewServerObject(constructorInfo, new object[] { folder, session });
            }
        }

        /// <summary>
        ///   Creates a new server object, must be used for types with a ctor that has NO ResourceIds parameter. Use this method when the objectType is unknown at compile time (and knows all possible types).
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "objectType">Type of the object.</param>
        /// <param name = "folder">The folder.</param>
        /// <param name = "name">The name.</param>
        /// <param name = "usertext">The usertext.</param>
        /// <returns></returns>
        internal static NamedObjectBase CreateNewServerObjectFromFolderNameUserText(Session session, ObjectServerType objectType, Folder folder, string name, string usertext)
        {
            lock (session.LockObject)
            {
                var type = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
                // This lookup needs a (Folder, string, string, Session) constructor.
                var constructorInfo = GetConstructorInfoServerFolderNameUserText(type);

                if (constructorInfo == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. Please use method that takes a ResourceId as parameter additionally!", objectType));
                }

                // The order must match ServerCreateWithFolderNameUserTextConstructorTypes; name
                // comes before usertext.
                return CreateNewServerObject(constructorInfo, new object[] { folder, name, usertext, session });
            }
        }

        /// <summary>
        ///   Create a new object with multiple parameters given.
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "resourceId">The resource id.</param>
        /// <param name = "objectType">Type of the object.</param>
        /// <param name = "folder">The folder.</param>
        /// <param name = "name">The name.</param>
        /// <param name = "usertext">The usertext.</param>
        /// <returns></returns>
        internal static NamedObjectBase CreateNewServerObjectFromTypeFolderNameUserText(Session session, ResourceIDs resourceId, ObjectServerType objectType, Folder folder, string name, string usertext)
        {
            lock (session.LockObject)
            {
                var type = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
                // This lookup needs a (ResourceIDs, Folder, string, string, Session) constructor.
                var constructorInfo = GetConstructorInfoServerTypeFolderNameUserText(type);

                if (constructorInfo == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. Please use method that takes NO ResourceId as parameter additionally!", objectType));
                }

                // The order must match ServerCreateWithTypeFolderNameUserTextConstructorTypes.
                return CreateNewServerObject(constructorInfo, new object[] { resourceId, folder, name, usertext, session });
            }
        }

        /// <summary>
        ///   Returns the P proxy object for a given NonServer or Aid DataContract.
        /// </summary>
        /// <remarks>
        ///   Object instances are created and managed by the session and a lazy-loading scheme.
        /// </remarks>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "associationId">The association id that specifies the objects static association to its parent.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <param name = "doNotSetParent">Indicator that the parent of the object instance should not be set.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject, AssociationId associationId, bool doNotSetParent = false)
            where DC : Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                // A null data contract returns before the session lock is taken.
                return null;
            }

            PT result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                // parentObject is dereferenced without a check, so it must not be null, even
                // though a null dataContract is accepted.
                if (parentObject.ServerParentNamed != null)
                {
                    // Objects already remodeled under the server parent take precedence over the
                    // session cache. The remarks on GetOrCreateNonserverForCreateNotification
                    // describe how looking in the cache first splits one object into two proxies.
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                }

                if (result == null)
                {
                    result = session.ObjectCache.GetSubObject<PT>(oid);
                }

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    // The cache is keyed by proxy type only, so the DC type argument matters only
                    // on the first call for a given PT.
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServerAid(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        // The argument order must match the (DC, IObject, AssociationId, Session)
                        // signature looked up above. Without such a constructor the result stays
                        // null.
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, associationId, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    if (!ReferenceEquals(result.Parent, parentObject) && !doNotSetParent)
                    {
                        // Reached only for non-resource objects; resource objects are returned as
                        // found. The parent is replaced only when it differs by reference and the
                        // caller did not pass doNotSetParent.
                        result.SetParent(parentObject, associationId);
                    }

                    // The data refresh runs even when reparenting was suppressed. Newly
                    // constructed objects skip this step because their constructor already
                    // received the data contract.
                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        ///   Returns the P proxy object for a given NonServer DataContract.
        /// </summary>
        /// <remarks>
        ///   Object instances are created and managed by the session and a lazy-loading scheme.
        /// </remarks>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <param name = "doNotSetParent">Indicator that the parent of the object instance should not be set.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject, bool doNotSetParent = false)
            where DC : Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                }

                if (result == null)
                {
                    result = session.ObjectCache.GetSubObject<PT>(oid);
                }

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        // The order must match the (DC, IObject, Session) signature from
                        // GetConstructorInfoNonServer.
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    if (!ReferenceEquals(result.Parent, parentObject) && !doNotSetParent)
                    {
                        // Without an AssociationId, this overload keeps whatever association
                        // SetParent applies by default.
                        result.SetParent(parentObject);
                    }

                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        internal static ObjectBase GetOrCreateUnionType(Session session, Contracts.Data.Architecture.BaseClasses.ObjectBase dataContract, IObject parentObject, bool includeStaticNSReferences = true)
        {
            if (dataContract == null)
            {
                return null;
            }

            ObjectBase result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    // The cast to NonServerObjectBase means a server object stored under this OID
                    // counts as not found.
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as NonServerObjectBase;
                }

                if (result == null)
                {
                    // includeStaticNSReferences is passed through to the cache lookup.
                    // GetOrCreateUnion passes false for the same lookup.
                    result = session.ObjectCache.GetSubObject<NonServerObjectBase>(oid, includeStaticNSReferences);
                }

                if (result == null)
                {
                    // parentObject is passed on as ObjectBase. An IObject that is not an
                    // ObjectBase reaches the union constructor as null.
                    result = CreateUnionType(dataContract, parentObject as ObjectBase, session);
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    if (!ReferenceEquals(result.Parent, parentObject))
                    {
                        // There is no doNotSetParent here. A cached object is always moved to
                        // parentObject when its parent differs.
                        result.SetParent(parentObject);
                    }

                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        /// Union members are built by an explicit switch on ObjectType, not by reflection, so every
        /// new union member needs its own case here. The data contract's runtime type must match
        /// its case, or the cast throws InvalidCastException.
        /// </summary>
        internal static ObjectBase CreateUnionType(Contracts.Data.Architecture.BaseClasses.ObjectBase dataContractObjectBase, IObject parent, Session session)
        {
            if (dataContractObjectBase == null)
            {
                return null;
            }

            ObjectBase result = null;

            switch ((ObjectType)dataContractObjectBase.ObjectType_Int)
            {
                case ObjectType.LeadBallCircle:
                    result = new LeadBallCircle((Contracts.Data.Business.Objects.LeadBallCircle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadGullwing:
                    result = new LeadGullwing((Contracts.Data.Business.Objects.LeadGullwing)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadJBend:
                    result = new LeadJBend((Contracts.Data.Business.Objects.LeadJBend)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadWraparound:
                    result = new LeadWraparound((Contracts.Data.Business.Objects.LeadWraparound)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadBlob:
                    result = new LeadBlob((Contracts.Data.Business.Objects.LeadBlob)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadColumn:
                    result = new LeadColumn((Contracts.Data.Business.Objects.LeadColumn)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadCorner:
                    result = new LeadCorner((Contracts.Data.Business.Objects.LeadCorner)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPolygonCircle:
                    result = new LeadPolygonCircle((Contracts.Data.Business.Objects.LeadPolygonCircle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadRectangle:
                    result = new LeadRectangle((Contracts.Data.Business.Objects.LeadRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadCenteringPin:
                    result = new LeadCenteringPin((Contracts.Data.Business.Objects.LeadCenteringPin)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPinRound:
                    result = new LeadPinRound((Contracts.Data.Business.Objects.LeadPinRound)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPinRectangle:
                    result = new LeadPinRectangle((Contracts.Data.Business.Objects.LeadPinRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.PatternFeature:
                    result = new PatternFeature((Contracts.Data.Business.Objects.PatternFeature)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyRect:
                    result = new BodyRect((Contracts.Data.Business.Objects.BodyRect)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyHCyl:
                    result = new BodyHCyl((Contracts.Data.Business.Objects.BodyHCyl)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyVCyl:
                    result = new BodyVCyl((Contracts.Data.Business.Objects.BodyVCyl)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyPolygon:
                    result = new BodyPolygon((Contracts.Data.Business.Objects.BodyPolygon)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.Group:
                    result = new Group((Contracts.Data.Business.Objects.Group)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.GroupGrid:
                    result = new GroupGrid((Contracts.Data.Business.Objects.GroupGrid)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeEllipse:
                    result = new FidShapeEllipse((Contracts.Data.Business.Objects.FidShapeEllipse)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeRectangle:
                    result = new FidShapeRectangle((Contracts.Data.Business.Objects.FidShapeRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeDiamond:
                    result = new FidShapeDiamond((Contracts.Data.Business.Objects.FidShapeDiamond)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeCross:
                    result = new FidShapeCross((Contracts.Data.Business.Objects.FidShapeCross)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeBarcode:
                    result = new FidShapeBarcode((Contracts.Data.Business.Objects.FidShapeBarcode)dataContractObjectBase, parent, session);
                    break;

                default:
                    // An unhandled type is logged and yields null; callers get null, not an
                    // exception.
                    Logger.DoLog(Logger.LogLevel.Error, "Found missing Union Type: {0}, could not create proxy object", dataContractObjectBase);
                    break;
            }

            return result;
        }

        /// <summary>
        ///   Returns the P proxy object for a given NonServer DataContract. Object instances are created and managed by the session and a lazy-loading scheme.
        ///   This method does not set the parent of the object. This has to be done from the outside caller (the ServerObject associated with the NonServerReference has done this).
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <param name = "serverParent">The server parent object (required especially when the associated server object is not yet completely constructed).</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateNonserverReference<DC, PT>(Session session, DC dataContract, IObject parentObject, NamedObjectBase serverParent)
           where DC : Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT result;
            int oid;

            lock (session.LockObject)
            {
                oid = dataContract.OID;
                // Here the session cache is checked before the server parent, the reverse of
                // GetOrCreateNonserver. serverParent is passed explicitly because the owning
                // server object may still be under construction.
                result = session.ObjectCache.GetSubObject<PT>(oid);

                if (result == null)
                {
                    if (serverParent != null)
                    {
                        result = serverParent.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                    }
                }

                // A found object is refreshed but never reparented; the calling server object sets
                // the parent.
                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        ///   Returns the P proxy object for a given OID.
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "nOid">The database-wide unique ID (OID).</param>
        /// <param name = "type">The .Net object type.</param>
        /// <returns>The proxy object.</returns>
        internal static NamedObjectBase GetOrCreateServerFromOID(Session session, int nOid, Type type)
        {
            // Zero is treated as no object: it returns null without touching any cache.
            if (nOid == 0)
            {
                return null;
            }

            if (type == null)
            {
                // The type is resolved before the session lock is taken. If GetTypeFromOid returns
                // null and neither cache holds the object, the method returns null.
                type = GetTypeFromOid(session, nOid);
            }

            lock (session.LockObject)
            {
                // Negative OIDs are translated through session.MapOids before any cache lookup, so
                // an object is found under the id its negative id maps to. A negative id with no
                // mapping is looked up unchanged.
                if (nOid < 0)
                {
                    if (session.MapOids.ContainsKey(nOid))
                    {
                        nOid = session.MapOids[nOid];
                    }
                }

                NamedObjectBase result = session.ObjectCache.GetServerObject(nOid);

                // The resource cache is only tried for ids up to HighestResourceId. With
                // HighestResourceId 500, OID 42 checks the resource cache, while OID 1200 skips it
                // and goes to construction.
                if (result == null && nOid <= session.ObjectCache.HighestResourceId)
                {
                    result = session.GetCachedResourceObject(nOid);
                }

                if (result == null && type != null)
                {
                    var constructorInfo = GetConstructorInfoServerOID(type);

                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { nOid, session }) as NamedObjectBase;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Maps an OID to its proxy class through the server type stored in the session's identity.
        /// The ObjectServerType name must equal a class name in Proxy.Business.Objects. Logs and
        /// returns null when the session has no identity for the OID.
        /// </summary>
        private static Type GetTypeFromOid(Session session, int nOid)
        {
            Type type = null;
            Identity identity = session.GetIdentity(nOid);

            if (identity != null)
            {
                ObjectServerType objectServerType = identity.ObjectServerType;
                type = Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectServerType}");
            }
            else
            {
                Logger.DoLog($"Could not Identity for OID: {nOid}, most probably this object is excluded.");
            }

            return type;
        }

        /// <summary>
        ///   Returns the P proxy object for a given Array DataContract. Object instances are created and managed by the session and a lazy-loading scheme.
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateServer<DC, PT>(Session session, DC dataContract)
            where DC : Contracts.Data.Architecture.BaseClasses.NamedObjectBase
            where PT : NamedObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (oid < 0)
                {
                    if (session.MapOids.ContainsKey(oid))
                    {
                        oid = session.MapOids[oid];
                    }
                }

                // Only a positive id is written back, so the caller's data contract is changed in
                // place. Example: OID -7 with MapOids[-7] = 1024 sets dataContract.OID to 1024,
                // and all lookups below use 1024. An unmapped negative id is left as it is.
                if (oid > 0)
                {
                    dataContract.OID = oid;
                }

                // Resource objects are only taken from the session's resource cache and are never
                // constructed here. A missing one yields null.
                if (dataContract.IsResourceObject)
                {
                    return session.GetCachedResourceObject(oid) as PT;
                }

                var result = session.ObjectCache.GetServerObject(oid) as PT;

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { dataContract, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    result.LoadDataFromBase(dataContract);
                }

                return result;
            }
        }

        /// <summary>
        ///   Create a new server object, must be used for types with a ctor that has ResourceIDS parameter.
        /// </summary>
        /// <param name = "ci">The constructor info for creating the new object.</param>
        /// <param name = "parameters">The parameters for the constructor.</param>
        /// <param name = "identity">The identity (set if the server supports this. Currently only Folders and Recipes do).</param>
        /// <returns></returns>
        private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters, ref Identity identity)
        {
            NamedObjectBase result;

            if (ci != null)
            {
                // ConstructorInfo.Invoke wraps any exception thrown by the constructor in a
                // TargetInvocationException.
                result = (NamedObjectBase)ci.Invoke(parameters);
                // The identity is read back from the new object; the two-argument overload
                // discards it.
                identity = result.Identity;
            }
            else
            {
                // Every caller in this class already throws on a null constructor, so this branch
                // is reached only if a null constructor is passed directly.
                throw new ArgumentException("CreateObject for this object type may need a ResourceIDs initializer (i.e Station requires a StationType). For this case please call the overloaded CreateObject with the corresponding ResourceIDs value.");
            }

            return result;
        }

        /// <summary>
        ///   Create a new server object, must be used for types with a ctor that has ResourceIDS parameter.
        /// </summary>
        /// <param name = "ci">The constructor info for creating the new object.</param>
        /// <param name = "parameters">The parameters for the constructor.</param>
        /// <returns>The server object.</returns>
        private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters)
        {
            Identity identity = null;
            return CreateNewServerObject(ci, parameters, ref identity);
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoNonServerCreateSubObject(Type proxyType)
        {
            lock (ConstructorInfosNonServerCreateSubObject)
            {
                if (!ConstructorInfosNonServerCreateSubObject.TryGetValue(proxyType, out var ci))
                {
                    // The sub-object constructor takes the parent first: (IObject,
                    // NotificationCreateSubObject, Session). This is the only constructor lookup
                    // here that logs a miss.
                    ci = proxyType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.HasThis, NonServerCreateSubObjectConstructorTypes, null);

                    if (ci != null)
                    {
                        ConstructorInfosNonServerCreateSubObject.Add(proxyType, ci);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoNonServerCreateSubObject({0}), did not find constructor!", proxyType);
                        return null;
                    }
                }

                return ci;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <param name = "dcType">The data contract type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoNonServer(Type proxyType, Type dcType)
        {
            // This cache is keyed by proxy type alone, and GetConstructorInfoServer and
            // GetOrCreateStatic also fill it, with a (DC, Session) constructor. A proxy type must
            // therefore always be requested with one constructor shape. Whichever entry is cached
            // first is returned on later calls, whatever dcType is passed.
            lock (ConstructorInfosDataContract)
            {
                if (!ConstructorInfosDataContract.TryGetValue(proxyType, out var ci))
                {
                    // NonPublic only, so a proxy whose matching constructor is public is not found
                    // and null is returned. Misses are not cached, so each call for such a type
                    // repeats the reflection.
                    ci = proxyType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.HasThis, new[] { dcType, typeof(IObject), typeof(Session) }, null);

                    if (ci != null)
                    {
                        ConstructorInfosDataContract.Add(proxyType, ci);
                    }
                }

                return ci;
            }
        }

        /// <summary>
        ///   Returns the constructor info for an Aid DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <param name = "dcType">The data contract type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoNonServerAid(Type proxyType, Type dcType)
        {
            // Aid constructors take an extra AssociationId, so they have their own dictionary. If
            // they shared ConstructorInfosDataContract, a three-argument entry could be returned
            // here and then invoked with four arguments.
            lock (ConstructorInfosDataContractAid)
            {
                if (!ConstructorInfosDataContractAid.TryGetValue(proxyType, out var ci))
                {
                    // Same lookup as GetConstructorInfoNonServer, with AssociationId inserted
                    // before Session.
                    ci = proxyType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.HasThis, new[] { dcType, typeof(IObject), typeof(AssociationId), typeof(Session) }, null);

                    if (ci != null)
                    {
                        ConstructorInfosDataContractAid.Add(proxyType, ci);
                    }
                }

                return ci;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <param name = "dcType">The data contract type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServer(Type proxyType, Type dcType)
        {
            lock (ConstructorInfosDataContract)
            {
                if (!ConstructorInfosDataContract.TryGetValue(proxyType, out var ci))
                {
                    // A (DC, Session) shape stored in the same dictionary as the three-argument
                    // non-server shape. A proxy type looked up here must never also be looked up
                    // through GetConstructorInfoNonServer.
                    ci = proxyType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.HasThis, new[] { dcType, typeof(Session) }, null);

                    if (ci != null)
                    {
                        ConstructorInfosDataContract.Add(proxyType, ci);
                    }
                }

                return ci;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServerOID(Type proxyType)
        {
            lock (ConstructorInfosOID)
            {
                if (!ConstructorInfosOID.TryGetValue(proxyType, out var constructorInfo))
                {
                    // Used both for cache misses by OID and for resource objects, with an (int,
                    // Session) constructor. The int is the already mapped OID.
                    constructorInfo = proxyType.GetConstructor(
                        BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithOIDConstructorTypes,
                        null);

                    if (constructorInfo != null)
                    {
                        ConstructorInfosOID.Add(proxyType, constructorInfo);
                    }
                    else
                    {
                        // Misses are not cached; the next call for this type reflects again.
                        return null;
                    }
                }

                return constructorInfo;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServerTypeFolder(Type proxyType)
        {
            lock (ConstructorInfosServerCreateWithTypeFolder)
            {
                if (!ConstructorInfosServerCreateWithTypeFolder.TryGetValue(proxyType, out var constructorInfo))
                {
                    // Public and NonPublic, unlike the data contract lookups, so public creation
                    // constructors are found as well.
                    constructorInfo = proxyType.GetConstructor(
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithTypeFolderConstructorTypes,
                        null);

                    if (constructorInfo != null)
                    {
                        ConstructorInfosServerCreateWithTypeFolder.Add(proxyType, constructorInfo);
                    }
                }

                return constructorInfo;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServerFolder(Type proxyType)
        {
            lock (ConstructorInfosServerCreateWithFolder)
            {
                if (!ConstructorInfosServerCreateWithFolder.TryGetValue(proxyType, out var constructorInfo))
                {
                    constructorInfo = proxyType.GetConstructor(
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithFolderConstructorTypes,
                        null);

                    if (constructorInfo != null)
                    {
                        ConstructorInfosServerCreateWithFolder.Add(proxyType, constructorInfo);
                    }
                }

                return constructorInfo;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServerFolderNameUserText(Type proxyType)
        {
            lock (ConstructorInfosServerCreateWithFolderNameUserText)
            {
                if (!ConstructorInfosServerCreateWithFolderNameUserText.TryGetValue(proxyType, out var constructorInfo))
                {
                    constructorInfo = proxyType.GetConstructor(
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithFolderNameUserTextConstructorTypes,
                        null);

                    if (constructorInfo != null)
                    {
                        ConstructorInfosServerCreateWithFolderNameUserText.Add(proxyType, constructorInfo);
                    }
                }

                return constructorInfo;
            }
        }

        /// <summary>
        ///   Returns the constructor info for a DataContract object type.
        /// </summary>
        /// <param name = "proxyType">The type.</param>
        /// <returns>The ConstructorInfo.</returns>
        private static ConstructorInfo GetConstructorInfoServerTypeFolderNameUserText(Type proxyType)
        {
            lock (ConstructorInfosServerCreateWithTypeFolderNameUserText)
            {
                if (!ConstructorInfosServerCreateWithTypeFolderNameUserText.TryGetValue(proxyType, out var constructorInfo))
                {
                    constructorInfo = proxyType.GetConstructor(
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithTypeFolderNameUserTextConstructorTypes,
                        null);

                    if (constructorInfo != null)
                    {
                        ConstructorInfosServerCreateWithTypeFolderNameUserText.Add(proxyType, constructorInfo);
                    }
                }

                return constructorInfo;
            }
        }

        /// <summary>
        ///   Returns the P proxy object for a given Static DataContract. Used only to get resource objects (without data). Not very fast.
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateStatic<DC, PT>(Session session, DC dataContract)
            where DC : Contracts.Data.Architecture.BaseClasses.NamedObjectBase
            where PT : NamedObjectBase
        {
            if (dataContract == null)
            {
                return default(PT);
            }

            lock (session.LockObject)
            {
                var oid = dataContract.OID;

                // Only the session's resource-object cache is searched here, never ObjectCache. An
                // object found there is returned without LoadDataFromBase.
                var result = session.GetCachedResourceObject(oid) as PT;
                if (result == null)
                {
                    var proxyType = typeof(PT);

                    //// protect the dictionary
                    lock (ConstructorInfosDataContract)
                    {
                        if (!ConstructorInfosDataContract.ContainsKey(proxyType))
                        {
                            var constructorInfo = proxyType.GetConstructor(
                                BindingFlags.NonPublic | BindingFlags.Instance,
                                null,
                                new[] { typeof(DC), typeof(Session) },
                                null);
                            if (constructorInfo != null)
                            {
                                // Indexer assignment rather than Add, so a duplicate key never
                                // throws. A failed lookup adds no entry, so the next call reflects
                                // again.
                                ConstructorInfosDataContract[proxyType] = constructorInfo;
                            }
                        }

                        // When the proxy has no non-public (DC, Session) constructor, the result
                        // stays null and nothing is logged.
                        if (ConstructorInfosDataContract.ContainsKey(proxyType))
                        {
                            result = ConstructorInfosDataContract[proxyType].Invoke(new object[] { dataContract, session }) as PT;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        ///   Returns the P proxy object for a given OID.
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "nOid">The database-wide unique ID (OID).</param>
        /// <param name = "type">The .Net object type.</param>
        /// <param name = "loadingRMObjects">Indicates whether Resource Manager is currently under construction.</param>
        /// <returns>The proxy object.</returns>
        internal static NamedObjectBase GetOrCreateStaticFromOID(Session session, int nOid, Type type, bool loadingRMObjects = false)
        {
            // When the object is not in the resource cache, type must be non-null because it
            // becomes a dictionary key. Unlike GetOrCreateServerFromOID, the OID is neither
            // zero-checked nor mapped through MapOids.
            lock (session.LockObject)
            {
                NamedObjectBase result = session.GetCachedResourceObject(nOid);
                if (result == null)
                {
                    var constructorInfo = GetConstructorInfoServerOID(type);

                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { nOid, session }) as NamedObjectBase;
                    }
                }

                return result;
            }
        }

        /// <summary>
        ///   Returns the P proxy object for a given NonServer, Static DataContract.
        ///   This method does not set the parent of the object. This has to be done from the outside caller (the ServerObject associated with the NonServerReference has done this).
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateStaticNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject)
            where DC : Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                }

                if (result == null)
                {
                    // Only the static non-server reference cache is searched, not GetSubObject. A
                    // found object is refreshed but never reparented.
                    result = session.ObjectCache.GetStaticNonServerReference<PT>(oid);
                }

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        ///   Returns the P proxy object for a given DataContract. Object instances are created and managed by the session and a lazy-loading scheme.
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateBaseInterface<DC, PT>(Session session, DC dataContract, IObject parentObject)
            where DC : Contracts.Data.Architecture.BaseClasses.ObjectBase
            where PT : ObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                }

                // The static reference cache is used only for non-server data contracts flagged as
                // resource objects. Everything else goes to the general object cache below.
                if (result == null && dataContract is Contracts.Data.Architecture.BaseClasses.NonServerObjectBase && dataContract.IsResourceObject)
                {
                    result = (PT)session.ObjectCache.GetStaticNonServerReference<PT>(oid);
                }

                if (result == null)
                {
                    // GetObject covers server and non-server objects alike; an entry of another
                    // proxy type comes back null from the cast.
                    result = session.ObjectCache.GetObject(oid) as PT;
                }

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    if (!ReferenceEquals(result.Parent, parentObject))
                    {
                        // There is no doNotSetParent here, so a cached object always follows the
                        // given parent.
                        result.SetParent(parentObject);
                    }

                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        ///   Returns a proxy object (within an union). Object instances are created and managed by the session.
        /// </summary>
        /// <typeparam name = "DC">The type of the data contract object instance.</typeparam>
        /// <typeparam name = "PT">The type of the proxy contract object instance.</typeparam>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract object instance.</param>
        /// <param name = "parentObject">The parent object.</param>
        /// <returns>The proxy object.</returns>
        internal static PT GetOrCreateUnion<DC, PT>(Session session, DC dataContract, IObject parentObject)
           where DC : Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT result = null;

            lock (session.LockObject)
            {
                int oid = dataContract.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)dataContract.ObjectType_Int) as PT;
                }

                // Static references are looked up only for resource objects, and only in this
                // step.
                if (result == null && dataContract.IsResourceObject)
                {
                    result = session.ObjectCache.GetStaticNonServerReference<PT>(oid);
                }

                if (result == null)
                {
                    // false is the flag GetOrCreateUnionType passes as includeStaticNSReferences,
                    // so this lookup leaves out static references.
                    result = session.ObjectCache.GetSubObject<PT>(oid, false);
                }

                if (result == null)
                {
                    Type proxyType = typeof(PT);
                    ConstructorInfo constructorInfo = GetConstructorInfoNonServer(proxyType, typeof(DC));
                    if (constructorInfo != null)
                    {
                        result = constructorInfo.Invoke(new object[] { dataContract, parentObject, session }) as PT;
                    }
                }
                else if (!result.IsResourceObject)
                {
                    // refresh data!
                    if (!ReferenceEquals(result.Parent, parentObject))
                    {
                        result.SetParent(parentObject);
                    }

                    result.LoadDataFromBase(dataContract);
                }
            }

            return result;
        }

        /// <summary>
        ///   Gets a folder object by its data contract.
        /// </summary>
        /// <param name = "session">The session.</param>
        /// <param name = "dataContract">The data contract.</param>
        /// <returns>The proxy object (Folder).</returns>
        internal static Folder GetOrCreateFolder(Session session, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder dataContract)
        {
            if (dataContract == null)
            {
                return null;
            }

            lock (session.LockObject)
            {
                // Folders are kept by the session's FolderCache; this method only adds the null
                // check and the session lock.
                var folder = session.FolderCache.GetOrCreateFolderFromDataContract(dataContract);
                return folder;
            }
        }

        /// <summary>
        ///   Returns the P proxy object for a given Array/NonServer DataContract.
        /// </summary>
        /// <remarks>
        ///   This method handles a specific case when NotificationCreateSubObject creates a new ServerObject, but the DataContract is an ServerReference (lead, pad ...).
        ///   Creation of server object means: ALL references to it are being changed (i.e. we have to do the remodelling now).
        ///   The issue here is, that the getter of the parent (pattern of the lead) which will be used to set the parent ALREADY uses the cache thus create the non server reference before the correct setting is done.
        ///   This of course ends up as splitting.
        ///   -> Solution, we need to use the remodeling method and have to go for the dictionary for non server reference before calling the normal methods (GetOrCreateServer, GetOrCreateNonserver, GetOrCreateUnion).
        /// </remarks>
        internal static PT GetOrCreateNonserverForCreateNotification<PT>(Session session, NotificationCreateSubObject createData, IObject parentObject)
            where PT : ObjectBase
        {
            // createData and parentObject are dereferenced without checks, so both must be
            // non-null.
            PT result = null;

            lock (session.LockObject)
            {
                int oid = createData.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    // An object found under the server parent is returned as is, without applying
                    // the update notification.
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)createData.ObjectType_Int) as PT;
                }

                if (result == null)
                {
                    result = session.ObjectCache.GetObject(oid) as PT;

                    if (result == null)
                    {
                        Type proxyType = typeof(PT);
                        ConstructorInfo constructorInfo = GetConstructorInfoNonServerCreateSubObject(proxyType);
                        if (constructorInfo != null)
                        {
                            // The arguments follow NonServerCreateSubObjectConstructorTypes:
                            // parent, notification, session.
                            result = constructorInfo.Invoke(new object[] { parentObject, createData, session }) as PT;
                        }
                    }
                    else
                    {
                        // An existing cached object receives the update part of the notification
                        // instead of being recreated, so one OID keeps one proxy.
                        result.ProcessUpdateNotification(createData.NotificationUpdate);
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///   Returns the P proxy object for a given Array/NonServer DataContract.
        /// </summary>
        /// <remarks>
        ///   This method handles a specific case when NotificationCreateSubObject creates a new ServerObject, but the DataContract is an ServerReference (lead, pad ...).
        ///   Creation of server object means: ALL references to it are being changed (i.e. we have to do the remodelling now).
        ///   The issue here is, that the getter of the parent (pattern of the lead) which will be used to set the parent ALREADY uses the cache thus create the non server reference before the correct setting is done.
        ///   This of course ends up as splitting.
        ///   -> Solution, we need to use the remodeling method and have to go for the dictionary for non server reference before calling the normal methods (GetOrCreateServer, GetOrCreateNonserver, GetOrCreateUnion).
        /// </remarks>
        internal static NonServerObjectBase GetOrCreateNonserverForCreateNotification(Session session, NotificationCreateSubObject createData, IObject parentObject, Type type)
        {
            NonServerObjectBase result = null;

            lock (session.LockObject)
            {
                int oid = createData.OID;

                if (parentObject.ServerParentNamed != null)
                {
                    result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(oid, (ObjectType)createData.ObjectType_Int) as NonServerObjectBase;
                }

                if (result == null)
                {
                    // This overload searches only the non-server reference cache, where the
                    // generic one uses ObjectCache.GetObject. The proxy class comes from type,
                    // which must be non-null because it becomes a dictionary key.
                    result = session.ObjectCache.GetNonServerReference(oid);

                    if (result == null)
                    {
                        var constructorInfo = GetConstructorInfoNonServerCreateSubObject(type);
                        if (constructorInfo != null)
                        {
                            result = constructorInfo.Invoke(new object[] { parentObject, createData, session }) as NonServerObjectBase;
                        }
                    }
                    else
                    {
                        // As in the generic overload, an existing object applies the update part
                        // and keeps its identity.
                        result.ProcessUpdateNotification(createData.NotificationUpdate);
                    }
                }
            }

            return result;
        }
    }
}
