/*
 * Maps server data contracts, create notifications, OIDs and creation requests onto proxy objects
 * of a Session, and reuses an instance the session already knows where one exists. Each lookup
 * method takes session.LockObject and searches in a fixed order: the parent's server parent, the
 * session ObjectCache, then the resource-object caches. Only on a miss does it invoke a
 * constructor of the proxy type, found by reflection. A found object that is not a resource object
 * is refreshed through LoadDataFromBase, and several variants also reparent it. Constructor and
 * LoadObjects lookups are memoized per proxy type in static dictionaries. Failures are logged with
 * the adapter host name and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ContractBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using System.Reflection;

    /// <summary>
    /// The only state is the reflection caches, so cached ConstructorInfo and MethodInfo entries
    /// are shared by every Session, while object lookups always go through the Session passed in.
    /// Where a method here holds session.LockObject, any cache-dictionary lock it needs is taken
    /// inside that lock, so the order is session lock first and dictionary lock second.
    /// </summary>
    internal static class ObjectInstanceHelper
    {
        // Assumption: ConstructorInfos Dictionaries (of System.Type, System.Reflection.ConstructorInfo)
        // do NOT need thread safety since that cache build-up is done completely at server startup
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContract =
            new Dictionary<Type, ConstructorInfo>(400);
        /// <summary>
        /// Holds constructors taking (DC, IObject, AssociationId, Session), used only by the
        /// association-id overload of GetOrCreateNonserver.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContractAid =
            new Dictionary<Type, ConstructorInfo>(400);
        /// <summary>
        /// Holds constructors taking (IObject, NotificationCreateSubObject, Session), used by both
        /// GetOrCreateNonserverForCreateNotification methods.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosNonServerCreateSubObject =
            new Dictionary<Type, ConstructorInfo>(400);
        /// <summary>
        /// Holds constructors taking (long, Session), shared by GetOrCreateServerFromOID and
        /// GetOrCreateStaticFromOID.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosOID =
            new Dictionary<Type, ConstructorInfo>(50);
        /// <summary>
        /// Holds (ResourceIDs, Folder, Session) constructors for
        /// CreateNewServerObjectFromResourceId.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolder =
            new Dictionary<Type, ConstructorInfo>(50);
        /// <summary>
        /// Holds (Folder, Session) constructors for CreateNewServerObjectFromFolder.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolder =
            new Dictionary<Type, ConstructorInfo>(50);
        /// <summary>
        /// Holds (Folder, string, string, Session) constructors for
        /// CreateNewServerObjectFromFolderNameUserText.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolderNameUserText =
            new Dictionary<Type, ConstructorInfo>(50);
        /// <summary>
        /// Holds (ResourceIDs, Folder, string, string, Session) constructors for
        /// CreateNewServerObjectFromTypeFolderNameUserText.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolderNameUserText =
            new Dictionary<Type, ConstructorInfo>(50);

        /// <summary>
        /// Holds the static LoadObjects methods per proxy type, shared by both LoadMultiple
        /// overloads and LoadMultipleResourceObjects.
        /// </summary>
        private static readonly Dictionary<Type, MethodInfo> MethodInfosLoadMultiple =
            new Dictionary<Type, MethodInfo>(50);

        /// <summary>
        /// These are the parameter-type arrays passed to GetConstructor and GetMethod. Each order
        /// must match both the target constructor's parameter list and the object[] built at its
        /// call site. This one, for example, pairs with { parentObject, createData, session }.
        /// </summary>
        private static readonly Type[] NonServerCreateSubObjectConstructorTypes =
            new[] { typeof(IObject), typeof(NotificationCreateSubObject), typeof(Session) };
        private static readonly Type[] ServerCreateWithFolderConstructorTypes = new[] { typeof(Folder), typeof(Session) };
        /// <summary>
        /// The first entry is the contract-side ResourceIDs type. A constructor declaring a
        /// ResourceIDs type from another namespace is not assignable from it and will not be
        /// matched.
        /// </summary>
        private static readonly Type[] ServerCreateWithTypeFolderConstructorTypes =
            new[] { typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs), typeof(Folder), typeof(Session) };
        private static readonly Type[] ServerCreateWithFolderNameUserTextConstructorTypes =
            new[] { typeof(Folder), typeof(string), typeof(string), typeof(Session) };
        /// <summary>
        /// The signature of the static LoadObjects(List&lt;long&gt;, Session) method. Callers cast
        /// its result with as to Dictionary&lt;long, NamedObjectBase&gt;.
        /// </summary>
        private static readonly Type[] LoadMultipleTypes = new[] { typeof(List<long>), typeof(Session) };
        private static readonly Type[] ServerCreateWithTypeFolderNameUserTextConstructorTypes =
            new[] { typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs), typeof(Folder), typeof(string), typeof(string), typeof(Session) };
        private static readonly Type[] ServerCreateWithOIDConstructorTypes = new[] { typeof(long), typeof(Session) };


        /// <summary>
        /// Creates a new server object of the type named by objectType inside folder, through its
        /// (Folder, Session) constructor, public or non-public. The proxy type is found by
        /// prefixing the business-objects namespace to the enum name: for a value named Station the
        /// lookup is for Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station. Type.GetType
        /// with a name that is not assembly-qualified searches only the calling assembly and the
        /// core library.
        /// </summary>
        internal static NamedObjectBase CreateNewServerObjectFromFolder(Session session, ObjectServerType objectType, Folder folder)
        {
            lock (session.LockObject)
            {
                // If the name does not resolve, the null type reaches the dictionary lookup in
                // GetConstructorInfoServerFolder, which throws ArgumentNullException instead of
                // the ApplicationException below.
                ConstructorInfo ci = GetConstructorInfoServerFolder(Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType));

                // A type without a (Folder, Session) constructor must be created through one of
                // the ResourceIDs-taking creators, as the message says.
                if (ci == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created " +
                        "by this method. Please use method that takes a ResourceId as parameter additionally!", objectType));
                }

                return CreateNewServerObject(ci, new object[] { folder, session });
            }
        }


        /// <summary>
        /// Works like CreateNewServerObjectFromFolder but also supplies the name and user text,
        /// through the (Folder, string, string, Session) constructor. name comes before userText in
        /// both the signature array and the argument array. Both are strings, so swapping them
        /// would not be detected.
        /// </summary>
        internal static NamedObjectBase CreateNewServerObjectFromFolderNameUserText(Session session,
            ObjectServerType objectType, Folder folder, string name, string userText)
        {
            lock (session.LockObject)
            {
                ConstructorInfo ci = GetConstructorInfoServerFolderNameUserText(
                    Type.GetType(string.Format("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{0}", objectType)));

                if (ci == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. " +
                        "Please use method that takes a ResourceId as parameter additionally!", objectType));
                }

                return CreateNewServerObject(ci, new object[] { folder, name, userText, session });
            }
        }


        /// <summary>
        /// Creates a server object whose constructor needs a ResourceIDs value first, such as the
        /// Station and StationType case described in CreateNewServerObject. Types without a
        /// (ResourceIDs, Folder, Session) constructor are rejected with the opposite advice to the
        /// folder-only creators.
        /// </summary>
        internal static NamedObjectBase CreateNewServerObjectFromResourceId(Session session, ObjectServerType objectType,
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder)
        {
            lock (session.LockObject)
            {
                ConstructorInfo ci = GetConstructorInfoServerTypeFolder(Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType));

                if (ci == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. " +
                        "Please use method that takes NO ResourceId as parameter additionally!", objectType));
                }

                return CreateNewServerObject(ci, new object[] { resourceId, folder, session });
            }
        }


        /// <summary>
        /// This variant takes a ResourceIDs value, a name and a user text. resourceId is the second
        /// parameter and objectType the third, the reverse of their order in
        /// CreateNewServerObjectFromResourceId.
        /// </summary>
        internal static NamedObjectBase CreateNewServerObjectFromTypeFolderNameUserText(Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,
            ObjectServerType objectType, Folder folder, string name, string userText)
        {
            lock (session.LockObject)
            {
                ConstructorInfo ci = GetConstructorInfoServerTypeFolderNameUserText(Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType));

                if (ci == null)
                {
                    throw new ApplicationException(string.Format("The object type {0} cannot be created by this method. " +
                        "Please use method that takes NO ResourceId as parameter additionally!", objectType));
                }

                return CreateNewServerObject(ci, new object[] { resourceId, folder, name, userText, session });
            }
        }


        /// <summary>
        /// Resolves a contract of any ObjectBase kind to a proxy of type PT. It searches in this
        /// order: the parent's server parent by OID, type and Remodeled flag; the static non-server
        /// references, when the contract is a non-server resource object; the whole ObjectCache by
        /// OID; and finally a new PT built through its (DC, IObject, Session) constructor. A null
        /// contract yields null. A null parentObject fails on ServerParentNamed, and the exception
        /// is logged and rethrown. The result is null when no constructor is found.
        /// </summary>
        internal static PT GetOrCreateBaseInterface<DC, PT>(Session session, DC dataContract, IObject parentObject)
            where DC : ContractBaseClasses.ObjectBase
            where PT : ObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT returnValue = null;

            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        // The as-cast turns a hit of another proxy type into null, so the search
                        // continues in the caches.
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    // The static non-server lookup applies only to non-server resource contracts;
                    // every other contract falls through to the general object cache.
                    if (returnValue == null
                        && dataContract is ContractBaseClasses.NonServerObjectBase
                        && dataContract.IsResourceObject)
                    {
                        returnValue = session.ObjectCache.GetStaticNonServerReference<PT>(id);
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetObject(id, true) as PT;
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            // Construction runs through MethodWrapper.TryInvokeFunction with the
                            // arguments in (dataContract, parentObject, session) order. The
                            // as-cast yields null if the constructed object is not a PT.
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        // Resource objects are returned untouched. Any other found object is moved
                        // under parentObject if needed and then loaded from this contract, so it
                        // reflects the contract's current data.
                        if (returnValue.Parent != parentObject)
                        {
                            returnValue.SetParent(parentObject, false, true);
                        }

                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses parentObject?.OID_Long so the log call still runs when parentObject is
                // null. The exception is then rethrown unchanged.
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateBaseInterface(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}') got exception: {3}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Folders are not constructed here. Under the session lock the request is handed to
        /// session.FolderCache, and a null contract yields null.
        /// </summary>
        internal static Folder GetOrCreateFolder(Session session, Contracts.Data.Business.Objects.Folder dataContract)
        {
            if (dataContract == null)
            {
                return null;
            }

            lock (session.LockObject)
            {
                return session.FolderCache.GetOrCreateFolderFromDataContract(dataContract);
            }
        }


        /// <summary>
        /// Resolves a non-server contract that belongs to parentObject under an association id. It
        /// searches the parent's server parent, then ObjectCache.GetSubObject, and finally builds a
        /// new PT through its (DC, IObject, AssociationId, Session) constructor, taken from the
        /// separate Aid cache. A found non-resource object is reparented with the association id
        /// unless doNotSetParent is true, and is reloaded from the contract either way. As an
        /// extension method it can be called on the session.
        /// </summary>
        internal static PT GetOrCreateNonserver<DC, PT>(this Session session, DC dataContract, IObject parentObject,
            AssociationId associationId, bool doNotSetParent = false)
            where DC : ContractBaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT returnValue = null;

            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetSubObject<PT>(id, true);
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServerAid(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, associationId, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        // don't set parent when create from notification
                        if (returnValue.Parent != parentObject && !doNotSetParent)
                        {
                            returnValue.SetParent(parentObject, associationId);
                        }

                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                // The fifth placeholder is labelled only '=', but it carries doNotSetParent.
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateNonserver(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}', associationId={3}, ='{4}') got exception: {5}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    associationId,
                    doNotSetParent,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Follows the same search as the association-id overload, without an association.
        /// Construction uses the (DC, IObject, Session) constructor from
        /// ConstructorInfosDataContract, and reparenting uses SetParent(parentObject, false, true).
        /// </summary>
        internal static PT GetOrCreateNonserver<DC, PT>(this Session session, DC dataContract, IObject parentObject,
            bool doNotSetParent = false)
            where DC : ContractBaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT returnValue = null;
            
            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetSubObject<PT>(id, true);
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        // don't set parent when create from notification
                        if (returnValue.Parent != parentObject && !doNotSetParent)
                        {
                            returnValue.SetParent(parentObject, false, true);
                        }

                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateNonserver(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}', doNotSetParent={3}) got exception: {4}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    doNotSetParent,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Handles a create notification for a sub-object. It looks under the parent's server
        /// parent first, then in ObjectCache, and only then constructs PT from (parentObject,
        /// createData, session). An object found under the server parent is returned without
        /// applying the notification. One found in ObjectCache gets the notification's update part.
        /// A new one receives createData through its constructor. createData must not be null,
        /// because its OID is read first.
        /// </summary>
        internal static PT GetOrCreateNonserverForCreateNotification<PT>(Session session,
            NotificationCreateSubObject createData, IObject parentObject)
            where PT : ObjectBase
        {
            PT returnValue = null;
            try
            {
                lock (session.LockObject)
                {
                    long id = createData.OID_Long;

                    // we cannot use session.ObjectCache.GetSubObject() 
                    // because we need InternalFindSubObjectIncludingRemodeled (which does not change the remodeled state)
                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)createData.ObjectType_Int, createData.Remodeled)
                            as PT;
                    }

                    if (returnValue == null)
                    {
                        // In some special cases we get even non-server "resource objects"
                        returnValue = session.ObjectCache.GetObject(id, true) as PT;
                        if (returnValue == null)
                        {
                            Type returnType = typeof(PT);
                            ConstructorInfo ci = GetConstructorInfoNonServerCreateSubObject(returnType);

                            if (ci != null)
                            {
                                returnValue = MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                    new object[] { parentObject, createData, session });
                            }
                        }
                        else
                        {
                            // Only the update part of the create notification is applied to an
                            // object that already exists.
                            returnValue.ProcessUpdateNotification(createData.NotificationUpdate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateNonserverForCreateNotification(Adapter='{0}', createData='{1}', parentObjectOID='{2}') got exception: {3}",
                    session.AdapterHostName,
                    createData,
                    parentObject?.OID_Long,
                    ex);
                throw;
            }
            return returnValue;
        }

        /// <summary>
        /// Non-generic twin of the method above, for callers that know the type only at runtime.
        /// The cache step uses GetNonServerReference, which yields a NonServerObjectBase directly,
        /// instead of GetObject. type must name a NonServerObjectBase subclass with an (IObject,
        /// NotificationCreateSubObject, Session) constructor; otherwise the as-cast makes the
        /// result null.
        /// </summary>
        internal static NonServerObjectBase GetOrCreateNonserverForCreateNotification(Session session,
            NotificationCreateSubObject createData, IObject parentObject, Type type)
        {
            NonServerObjectBase nonServerObject = null;
            try
            {
                lock (session.LockObject)
                {
                    long id = createData.OID_Long;

                    // we cannot use session.ObjectCache.GetSubObject() 
                    // because we need InternalFindSubObjectIncludingRemodeled (which does not change the remodeled state)
                    if (parentObject.ServerParentNamed != null)
                    {
                        nonServerObject = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)createData.ObjectType_Int, createData.Remodeled)
                            as NonServerObjectBase;
                    }

                    if (nonServerObject == null)
                    {
                        nonServerObject = session.ObjectCache.GetNonServerReference(id, true);
                        if (nonServerObject == null)
                        {
                            ConstructorInfo ci = GetConstructorInfoNonServerCreateSubObject(type);

                            if (ci != null)
                            {
                                nonServerObject = MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as NonServerObjectBase,
                                    new object[] { parentObject, createData, session });
                            }
                        }
                        else
                        {
                            nonServerObject.ProcessUpdateNotification(createData.NotificationUpdate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateNonserverForCreateNotification(Adapter='{0}', createData='{1}', parentObjectOID='{2}', type={3}) got exception: {4}",
                    session.AdapterHostName,
                    createData,
                    parentObject?.OID_Long,
                    type,
                    ex);
                throw;
            }
            return nonServerObject;
        }


        /// <summary>
        /// Resolves a non-server object that is referenced from elsewhere. ObjectCache is asked
        /// first and the explicitly passed serverParent second, which is skipped when null; the
        /// other non-server lookups use the reverse order. parentObject is only passed to a newly
        /// built object and never dereferenced. A found object is reloaded but not reparented.
        /// </summary>
        internal static PT GetOrCreateNonserverReference<DC, PT>(Session session, DC dataContract,
            IObject parentObject, NamedObjectBase serverParent)
            where DC : ContractBaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }
            long id;
            PT returnValue;
            try
            {
                lock (session.LockObject)
                {
                    id = dataContract.OID_Long;

                    // first ask the object cache
                    returnValue = session.ObjectCache.GetSubObject<PT>(id, true);

                    if (returnValue == null && serverParent != null)
                    {
                        returnValue = serverParent.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject) // update to unchanged "Resource objects" will produce errors!
                    {
                        // This branch reloads the found object without calling SetParent, so it
                        // keeps its current parent.
                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateNonserverReference(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}', serverParentOID={3}) got exception: {4}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    serverParent?.OID_Long,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Resolves a server (named) object contract. A negative OID that has an entry in
        /// session.MapOids is replaced by its mapped value, and any positive result is written back
        /// into dataContract, so the caller's contract changes. For example, OID -5 with
        /// MapOids[-5] = 1234 becomes 1234 in both places, while an unmapped -5 stays -5 and the
        /// contract is left alone. Resource objects come only from the session's resource cache and
        /// are never constructed here, so an uncached one yields null.
        /// </summary>
        internal static PT GetOrCreateServer<DC, PT>(Session session, DC dataContract)
            where DC : ContractBaseClasses.NamedObjectBase
            where PT : NamedObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }
            long id;
            PT returnValue;
            try
            {
                lock (session.LockObject)
                {
                    id = dataContract.OID_Long;

                    if (id < 0 && session.MapOids.ContainsKey(id))
                    {
                        id = session.MapOids[id];
                    }

                    if (id > 0)
                    {
                        dataContract.OID_Long = id;
                    }

                    if (dataContract.IsResourceObject)
                    {
                        return session.GetCachedResourceObject(id) as PT;
                    }

                    returnValue = session.ObjectCache.GetServerObject(id) as PT;

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        // The (DC, Session) constructor comes from ConstructorInfosDataContract,
                        // the same dictionary the non-server lookup fills.
                        ConstructorInfo ci = GetConstructorInfoServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject) // update to unchanged "Resource objects" will produce errors!
                    {
                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateServer(Adapter='{0}', dataContract='{1}') got exception: {2}",
                    session.AdapterHostName,
                    dataContract,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Extension entry point for a Coupler. A null coupler or session yields null. Otherwise
        /// the coupler's OID is resolved through GetOrCreateServerFromOID, with typeof(T) as the
        /// type to construct. An object of another type found in the caches comes back as null from
        /// the as-cast.
        /// </summary>
        internal static T GetOrCreateServerFromCoupler<T>(this Session session, Coupler coupler) where T : NamedObjectBase
        {
            if (coupler == null || session == null)
            {
                return null;
            }

            return GetOrCreateServerFromOID(session, coupler.OID, typeof(T)) as T;
        }


        /// <summary>
        /// Bulk-loads proxies of type T by invoking T's own static non-public
        /// LoadObjects(List&lt;long&gt;, Session) with a null target. The non-null dictionary
        /// values are copied into the list, and each OID mapped to null is logged as a warning. If
        /// T has no such method, an error is logged and an empty list is returned.
        /// </summary>
        internal static List<T> LoadMultiple<T>(Session session, List<long> idsOfObjects) where T : NamedObjectBase
        {
            List<T> returnList = new List<T>();

            Type type = typeof(T);
            try
            {
                lock (session.LockObject)
                {
                    MethodInfo mi = GetMethodInfosLoadMultiple(type);

                    if (mi != null)
                    {
                        // Values are cast to T while they are copied into a new dictionary, before
                        // any null check. A null value passes the cast and is filtered below; a
                        // value of another type throws InvalidCastException, which is logged and
                        // rethrown.
                        foreach (var kv in MethodWrapper.TryInvokeFunction(args => mi.Invoke(null, args) as
                            Dictionary<long, NamedObjectBase>, new object[] { idsOfObjects, session })
                            .ToDictionary(k => k.Key, v => (T)v.Value))
                        {
                            if (kv.Value != null)
                            {
                                returnList.Add(kv.Value);
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "Could not load {0} with OID {1}", type.Name,
                                    kv.Key);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "LoadMultiple<T>(Adapter='{0}', nOid='{1}', type='{2}') got exception: {3}",
                    session.AdapterHostName,
                    idsOfObjects.Log(),
                    type,
                    ex);
                throw;
            }
            return returnList;
        }


        /// <summary>
        /// Runtime-typed counterpart of LoadMultiple&lt;T&gt;. It makes the same LoadObjects call
        /// and applies the same null filtering, but returns values as NamedObjectBase without any
        /// cast, so type is taken as given.
        /// </summary>
        internal static List<NamedObjectBase> LoadMultiple(Session session, List<long> idsOfObjects, Type type)
        {
            List<NamedObjectBase> returnList = new List<NamedObjectBase>();
            try
            {
                lock (session.LockObject)
                {
                    MethodInfo mi = GetMethodInfosLoadMultiple(type);

                    if (mi != null)
                    {
                        foreach (var kv in MethodWrapper.TryInvokeFunction(args => mi.Invoke(null, args) as
                            Dictionary<long, NamedObjectBase>, new object[] { idsOfObjects, session }))
                        {
                            if (kv.Value != null)
                            {
                                returnList.Add(kv.Value);
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "Could not load {0} with OID {1}", type.Name,
                                    kv.Key);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "LoadMultiple(Adapter='{0}', nOid='{1}', type='{2}') got exception: {3}",
                    session.AdapterHostName,
                    idsOfObjects.Log(),
                    type,
                    ex);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// Calls the LoadObjects method of the proxy type that Globals.GetType maps ost to, and
        /// discards the returned dictionary. The call is made only for what LoadObjects does
        /// besides returning. The error log below names LoadMultiple, not this method.
        /// </summary>
        internal static void LoadMultipleResourceObjects(Session session, List<long> idsOfObjects,
            ObjectServerType ost)
        {
            var type = Globals.GetType(ost);

            try
            {
                lock (session.LockObject)
                {
                    var mi = GetMethodInfosLoadMultiple(type);

                    if (mi != null)
                    {
                        MethodWrapper.TryInvokeFunction(
                            args => mi.Invoke(null, args),
                            new object[] { idsOfObjects, session });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "LoadMultiple(Adapter='{0}', nOid='{1}', type='{2}') got exception: {3}",
                    session.AdapterHostName,
                    idsOfObjects.Log(),
                    type,
                    ex);
                throw;
            }
        }


        /// <summary>
        /// Finds or builds a server object from its OID; an OID of zero yields null. A null type is
        /// first derived from the session's Identity for the unmapped OID, outside the session
        /// lock. After a negative OID is mapped through MapOids, the method tries
        /// ObjectCache.GetServerObject, then the resource cache, but only for OIDs not above
        /// HighestResourceId, then the (long, Session) constructor. With HighestResourceId 1000,
        /// OID 500 is tried in the resource cache and OID 5000 skips it. If no type is known, a
        /// miss yields null.
        /// </summary>
        internal static NamedObjectBase GetOrCreateServerFromOID(Session session, long nOid, Type type)
        {
            if (nOid == 0)
            {
                return null;
            }

            NamedObjectBase returnValue;

            try
            {
                if (type == null)
                {
                    type = GetTypeFromOid(session, nOid);
                }

                lock (session.LockObject)
                {
                    if (nOid < 0 && session.MapOids.ContainsKey(nOid))
                    {
                        nOid = session.MapOids[nOid];
                    }

                    returnValue = session.ObjectCache.GetServerObject(nOid);

                    if (returnValue == null)
                    {
                        if (nOid <= session.ObjectCache.HighestResourceId)
                        {
                            returnValue = session.GetCachedResourceObject(nOid);
                        }

                        if (returnValue == null)
                        {
                            if (type != null)
                            {
                                ConstructorInfo ci = GetConstructorInfoServerOID(type);

                                if (ci != null)
                                {
                                    returnValue =
                                        MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as NamedObjectBase,
                                            new object[] { nOid, session });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // nOid is logged after any MapOids replacement, so the logged value can differ
                // from the argument.
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateServerFromOID(Adapter='{0}', nOid='{1}', type='{2}') got exception: {3}",
                    session.AdapterHostName,
                    nOid,
                    type,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Resolves a static (resource) object. Only the session's resource cache is consulted;
        /// otherwise PT is built through a non-public (DC, Session) constructor. The constructor
        /// lookup is done inline against ConstructorInfosDataContract, without logging a miss, and
        /// the constructor is invoked while that dictionary's lock is held. A cached object is
        /// returned as it is, without LoadDataFromBase.
        /// </summary>
        internal static PT GetOrCreateStatic<DC, PT>(Session session, DC dataContract)
            where DC : ContractBaseClasses.NamedObjectBase
            where PT : NamedObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }
            long id;
            PT returnValue;
            try
            {
                lock (session.LockObject)
                {
                    id = dataContract.OID_Long;

                    returnValue = session.GetCachedResourceObject(id) as PT;

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        lock (ConstructorInfosDataContract)
                        {
                            if (!ConstructorInfosDataContract.ContainsKey(returnType))
                            {
                                ConstructorInfo newCI = returnType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, 
                                    null, new[] { typeof(DC), typeof(Session) }, null);
                                if (newCI != null)
                                {
                                    ConstructorInfosDataContract[returnType] = newCI;
                                }
                            }
                            // ContainsKey is checked rather than newCI, so an entry stored earlier
                            // for PT by GetConstructorInfoNonServer or GetConstructorInfoServer is
                            // used as well.
                            if (ConstructorInfosDataContract.ContainsKey(returnType))
                            {
                                returnValue =
                                    MethodWrapper.TryInvokeFunction(
                                        args => ConstructorInfosDataContract[returnType].Invoke(args) as PT,
                                        new object[] { dataContract, session });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateStatic(Adapter='{0}', dataContract='{1}') got exception: {2}",
                    session.AdapterHostName,
                    dataContract,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Resource-object counterpart of GetOrCreateServerFromOID, taking an int OID. It tries the
        /// resource cache first and otherwise the (long, Session) constructor. Only resource
        /// objects are returned: anything else yields null, including an object constructed here
        /// whose IsResourceObject is false. type is not resolved from the OID, so a null type makes
        /// GetConstructorInfoServerOID log an error and return null.
        /// </summary>
        internal static NamedObjectBase GetOrCreateStaticFromOID(Session session, int nOid, Type type)
        {
            NamedObjectBase returnValue;
            try
            {
                lock (session.LockObject)
                {
                    returnValue = session.GetCachedResourceObject(nOid);

                    if (returnValue == null)
                    {
                        ConstructorInfo ci = GetConstructorInfoServerOID(type);
                        if (ci != null)
                        {
                            returnValue = MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as NamedObjectBase,
                                new object[] { nOid, session });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateStaticFromOID(Adapter='{0}', nOid='{1}', type='{2}') got exception: {3}",
                    session.AdapterHostName,
                    nOid,
                    type,
                    ex);
                throw;
            }

            return returnValue != null && returnValue.IsResourceObject ? returnValue : null;
        }


        /// <summary>
        /// Resolves a static non-server object. It searches the parent's server parent, then the
        /// static non-server references, unconditionally here unlike GetOrCreateBaseInterface, then
        /// builds through (DC, IObject, Session). A found non-resource object is reloaded but keeps
        /// its current parent.
        /// </summary>
        internal static PT GetOrCreateStaticNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject)
            where DC : ContractBaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT returnValue = null;
            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetStaticNonServerReference<PT>(id);
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateStaticNonserver(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}') got exception: {3}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Resolves a non-server union member. The static non-server references are consulted only
        /// when the contract is a resource object. Next comes ObjectCache.GetSubObject with a
        /// literal false as its second argument, the only call in this class that passes false
        /// there, and then construction through (DC, IObject, Session). A found non-resource object
        /// is reparented if needed and reloaded.
        /// </summary>
        internal static PT GetOrCreateUnion<DC, PT>(Session session, DC dataContract, IObject parentObject)
            where DC : ContractBaseClasses.NonServerObjectBase
            where PT : NonServerObjectBase
        {
            if (dataContract == null)
            {
                return null;
            }

            PT returnValue = null;

            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as PT;
                    }

                    if (returnValue == null && dataContract.IsResourceObject)
                    {
                        returnValue = session.ObjectCache.GetStaticNonServerReference<PT>(id);
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetSubObject<PT>(id, false);
                    }

                    if (returnValue == null)
                    {
                        Type returnType = typeof(PT);
                        ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

                        if (ci != null)
                        {
                            returnValue =
                                MethodWrapper.TryInvokeFunction(args => ci.Invoke(args) as PT,
                                new object[] { dataContract, parentObject, session });
                        }
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        if (returnValue.Parent != parentObject)
                        {
                            returnValue.SetParent(parentObject, false, true);
                        }

                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateUnion(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}') got exception: {3}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Runtime-typed union lookup for any contract ObjectBase. A hit under the server parent
        /// must be a NonServerObjectBase, and the cache lookup passes includeStaticNSReferences on
        /// to GetSubObject. On a miss, UnionHelper.CreateUnionType chooses and builds the concrete
        /// type instead of a cached constructor. parentObject is handed over as ObjectBase, so a
        /// parent that is another IObject implementation arrives there as null.
        /// </summary>
        internal static ObjectBase GetOrCreateUnionType(Session session,
            ContractBaseClasses.ObjectBase dataContract, IObject parentObject, bool includeStaticNSReferences = true)
        {
            if (dataContract == null)
            {
                return null;
            }

            ObjectBase returnValue = null;

            try
            {
                lock (session.LockObject)
                {
                    long id = dataContract.OID_Long;

                    if (parentObject.ServerParentNamed != null)
                    {
                        returnValue = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(
                            id, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled)
                            as NonServerObjectBase;
                    }

                    if (returnValue == null)
                    {
                        returnValue = session.ObjectCache.GetSubObject<NonServerObjectBase>(id, includeStaticNSReferences);
                    }

                    if (returnValue == null)
                    {
                        returnValue = UnionHelper.CreateUnionType(dataContract, parentObject as ObjectBase, session);
                    }
                    else if (!returnValue.IsResourceObject)
                    {
                        if (returnValue.Parent != parentObject)
                        {
                            returnValue.SetParent(parentObject, false, true);
                        }

                        returnValue.LoadDataFromBase(dataContract);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "GetOrCreateUnionType(Adapter='{0}', dataContract='{1}', parentObjectOID='{2}', includeStaticNSReferences='{3}') got exception: {4}",
                    session.AdapterHostName,
                    dataContract,
                    parentObject?.OID_Long,
                    includeStaticNSReferences,
                    ex);
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Invokes a creation constructor and reports the new object's Identity through the ref
        /// parameter. A null ci raises ArgumentException. The four folder-based creators reject a
        /// null ci themselves with ApplicationException first, so they never reach that branch. If
        /// the invocation yields null, reading Identity throws NullReferenceException.
        /// </summary>
        private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters, ref Identity identity)
        {
            NamedObjectBase retValue;
            if (ci != null)
            {
                retValue = MethodWrapper.TryInvokeFunction(
                    args => ci.Invoke(args) as NamedObjectBase,
                    parameters);
                identity = retValue.Identity;
            }
            else
            {
                throw new ArgumentException(
                    "CreateObject for this object type may need a ResourceIDs initializer " +
                    "(i.e Station requires a StationType). For this case please call the overloaded " +
                    "CreateObject with the corresponding ResourceIDs value.");
            }

            return retValue;
        }


        /// <summary>
        /// Overload for callers that do not need the Identity, which is discarded.
        /// </summary>
        private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters)
        {
            Identity identity = null;
            return CreateNewServerObject(ci, parameters, ref identity);
        }


        /// <summary>
        /// Finds and memoizes the non-public instance constructor (dcType, IObject, Session) of
        /// proxyType. Only hits are stored, so a type without such a constructor is searched again
        /// and logged as an error on every call. The cache key is proxyType alone; dcType is not
        /// part of it, and the dictionary is shared with GetConstructorInfoServer and
        /// GetOrCreateStatic.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoNonServer(Type proxyType, Type dcType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosDataContract)
            {
                if (!ConstructorInfosDataContract.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        new[] { dcType, typeof(IObject), typeof(Session) },
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosDataContract.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoNonServer({0}, {1}), did not find constructor!", proxyType, dcType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Applies the same memoization to the (dcType, IObject, AssociationId, Session)
        /// constructor, kept in its own dictionary so it never mixes with the three-argument form.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoNonServerAid(Type proxyType, Type dcType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosDataContractAid)
            {
                if (!ConstructorInfosDataContractAid.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        new[] { dcType, typeof(IObject), typeof(AssociationId), typeof(Session) },
                        null);

                    if (returnValue != null)
                    {
                        ConstructorInfosDataContractAid.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoNonServerAid({0},{1}), did not find constructor!", proxyType, dcType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Memoizes the (IObject, NotificationCreateSubObject, Session) constructor used for create
        /// notifications. A miss is logged, returns null and is not cached.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoNonServerCreateSubObject(Type proxyType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosNonServerCreateSubObject)
            {
                if (!ConstructorInfosNonServerCreateSubObject.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        NonServerCreateSubObjectConstructorTypes,
                        null);

                    if (returnValue != null)
                    {
                        ConstructorInfosNonServerCreateSubObject.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoNonServerCreateSubObject({0}), did not find constructor!", proxyType);
                        return null;
                    }
                }
            }
            return returnValue;
        }
        

        /// <summary>
        /// Memoizes the (dcType, Session) constructor of a server proxy type in the same dictionary
        /// as GetConstructorInfoNonServer. Both key on proxyType alone, so an entry stored by
        /// either is returned to the other for that type.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServer(Type proxyType, Type dcType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosDataContract)
            {
                if (!ConstructorInfosDataContract.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        new[] { dcType, typeof(Session) },
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosDataContract.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServer({0},{1}), did not find constructor!", proxyType, dcType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Unlike the data-contract lookups, the folder-based lookups accept public as well as
        /// non-public constructors.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServerFolder(Type proxyType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosServerCreateWithFolder)
            {
                if (!ConstructorInfosServerCreateWithFolder.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithFolderConstructorTypes,
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosServerCreateWithFolder.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerFolder({0}), did not find constructor!", proxyType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Memoizes the (Folder, string, string, Session) constructor, public or non-public. A miss
        /// is logged and left uncached.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServerFolderNameUserText(Type proxyType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosServerCreateWithFolderNameUserText)
            {
                if (!ConstructorInfosServerCreateWithFolderNameUserText.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithFolderNameUserTextConstructorTypes,
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosServerCreateWithFolderNameUserText.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerFolderNameUserText({0}), did not find constructor!", proxyType);
                    }
                }

            }
            return returnValue;
        }


        /// <summary>
        /// Logs and returns null for a null type, which GetOrCreateStaticFromOID can pass on
        /// unchecked, instead of letting the dictionary lookup throw ArgumentNullException. A
        /// missing (long, Session) constructor is logged on every call and not cached.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServerOID(Type proxyType)
        {
            if (proxyType == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerOID() called with null type, returning null!");
                return null;
            }

            ConstructorInfo returnValue;
            lock (ConstructorInfosOID)
            {
                if (!ConstructorInfosOID.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithOIDConstructorTypes,
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosOID.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerOID({0}), did not find constructor!", proxyType);
                        return null;
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Memoizes the (ResourceIDs, Folder, Session) constructor, public or non-public. A miss is
        /// logged and left uncached.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServerTypeFolder(Type proxyType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosServerCreateWithTypeFolder)
            {
                if (!ConstructorInfosServerCreateWithTypeFolder.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithTypeFolderConstructorTypes,
                        null);
                    if (returnValue != null)
                    {
                        ConstructorInfosServerCreateWithTypeFolder.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerTypeFolder({0}), did not find constructor!", proxyType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Memoizes the (ResourceIDs, Folder, string, string, Session) constructor, public or
        /// non-public. A miss is logged and left uncached.
        /// </summary>
        private static ConstructorInfo GetConstructorInfoServerTypeFolderNameUserText(Type proxyType)
        {
            ConstructorInfo returnValue;
            lock (ConstructorInfosServerCreateWithTypeFolderNameUserText)
            {
                if (!ConstructorInfosServerCreateWithTypeFolderNameUserText.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null,
                        CallingConventions.HasThis,
                        ServerCreateWithTypeFolderNameUserTextConstructorTypes,
                        null);

                    if (returnValue != null)
                    {
                        ConstructorInfosServerCreateWithTypeFolderNameUserText.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoServerTypeFolderNameUserText({0}), did not find constructor!", proxyType);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Memoizes proxyType's static non-public LoadObjects(List&lt;long&gt;, Session). Without
        /// BindingFlags.FlattenHierarchy, static methods inherited from a base class are not found,
        /// so each loadable type must declare LoadObjects itself. A miss is logged on every call
        /// and not cached.
        /// </summary>
        private static MethodInfo GetMethodInfosLoadMultiple(Type proxyType)
        {
            MethodInfo returnValue;
            lock (MethodInfosLoadMultiple)
            {
                if (!MethodInfosLoadMultiple.TryGetValue(proxyType, out returnValue))
                {
                    returnValue = proxyType.GetMethod("LoadObjects", BindingFlags.Static | BindingFlags.NonPublic, null,
                        CallingConventions.Any, LoadMultipleTypes, null);

                    if (returnValue != null)
                    {
                        MethodInfosLoadMultiple.Add(proxyType, returnValue);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetMethodInfosLoadMultiple({0}), did not find method LoadObjects!", proxyType);
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Derives the proxy type from the session's Identity for the OID. When no Identity exists,
        /// the miss is logged through the default-level DoLog overload and null is returned, which
        /// makes GetOrCreateServerFromOID skip construction.
        /// </summary>
        private static Type GetTypeFromOid(Session session, long nOid)
        {
            Type serverObjectType = null;
            var id = session.GetIdentity(nOid);

            if (id != null)
            {
                serverObjectType = GetTypeFromServerObjectType(id.ObjectServerType);
            }
            else
            {
                Logger.DoLog($"Could not Identity for OID: {nOid}, most probably this object is " + "excluded.");
            }

            return serverObjectType;
        }


        /// <summary>
        /// Uses the same namespace-prefix resolution as the creators above. An unresolved name is
        /// logged as an error, and null is returned for callers to handle.
        /// </summary>
        internal static Type GetTypeFromServerObjectType(ObjectServerType objectType)
        {
            Type serverObjectType = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
            if (serverObjectType == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Could not get type for: {0}", objectType);
            }
            return serverObjectType;
        }
    }
}
