using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Implementation of Dictionary related Proxies
    /// </summary>
    /// <typeparam name="TKey">Key of Dictionary must be a class or a value type</typeparam>
    /// <typeparam name="TValue">Value of Dictionary must be a class or a value type</typeparam>
    public class DictionaryProxy<TKey, TValue> : Dictionary<TKey, TValue>, Interfaces.IObject
    {
        /// <summary>
        /// Flag that can be set from inside the assembly; Remodeled throws and does not read it.
        /// </summary>
        internal bool IsRemodeled;
        /// <summary>
        /// NonSerialized only works on fields of a type marked Serializable; this class has no
        /// Serializable attribute, so the marker does nothing here.
        /// </summary>
        [NonSerialized] Session _session;
        /// <summary>
        /// The static readonly fields are never assigned in the shown code, so they stay null for
        /// every closed generic type.
        /// </summary>
        static readonly List<Type> KeyTypes;
        static readonly Type ValueType;
        static readonly List<ConstructorInfo> ConstructorInfosKeys;
        /// <summary>
        /// The readonly instance fields are never assigned, since the class declares no
        /// constructor; they keep their default values.
        /// </summary>
        readonly AssociationId _aid;
        readonly List<bool> _keysAreReferencesToNonserverObjects;
        readonly bool _valuesAreReferencesToNonserverObjects;
        readonly long _parentObjectOid;
        readonly string _parentTypeName;
        readonly long _serverObjectOid;
        Interfaces.IObject _parent;

        /// <summary>
        /// This Method returns the session instance to which this Proxy object belongs.
        /// </summary>
        public Session SessionInstance => _session;

        /// <summary>
        /// Returns the object id of type int
        /// </summary>
        public int OID => throw new NotImplementedException();

        /// <summary>
        /// Returns the object id of type long
        /// </summary>
        public long OID_Long => throw new NotImplementedException();

        /// <summary>
        /// Returns the SiplacePro type of the object.
        /// <para/>
        /// Note that the type of proxy objects might be inherited from the base type or one of its sub types.
        /// </summary>
        public ObjectType ObjectType => throw new NotImplementedException();

        /// <summary>
        /// Returns the name of the SiplacePro type of the object.
        /// </summary>
        public string ObjectTypeName => throw new NotImplementedException();

        /// <summary>
        /// Gets the indicator if the object is read only
        /// </summary>
        public bool IsReadOnly => throw new NotImplementedException();

        /// <summary>
        /// Returns the parent object, which is owning this object. Is <code> null </code> for top level objects.
        /// <para/>
        /// As an exeption, it is not <code>null</code>, if the parent is not present in the current instance. 
        /// In this case the parent is a sub-node of the persistent context back, which this proxy object is part.
        /// <para/>
        /// In all other cases it's always the one parent in context, as long as this object is attached to the context.
        /// </summary>
        public Interfaces.IObject Parent => throw new NotImplementedException();

        /// <summary>
        /// Returns the server pcb object, which is the server parent in the context
        /// </summary>
        public Interfaces.IObject ServerParent => throw new NotImplementedException();

        /// <summary>
        /// Returns the OID of the server pcb object which is the server parent in the context.
        /// </summary>
        public int ServerParentOID => throw new NotImplementedException();

        /// <summary>
        /// Returns the OID of the server pcb object which is the server parent in the context.
        /// </summary>
        public long ServerParentOID_Long => throw new NotImplementedException();

        /// <summary>
        /// Returns the server pcb object, which is the server parent in the context as NamedObject
        /// </summary>
        public NamedObjectBase ServerParentNamed => throw new NotImplementedException();

        /// <summary>
        /// Returns <code>true</code> if this object is a resource object (i.e. internally handled), otherwise <code>false</code>
        /// I.e. it's a standard SiplacePro type and not a user defined type.
        /// </summary>
        public bool IsResourceObject => throw new NotImplementedException();

        /// <summary>
        /// Returns<code>true</code> if this object is an instance of a named SiplacePro object.
        /// <para/>
        /// If that's the case you may cast the returned object to <code>NamedObjectProxy</code>.
        /// </summary>
        public bool IsNamedObject => throw new NotImplementedException();

        /// <summary>
        /// Returns<code>true</code> if this object is an independent instance of an object.
        /// The method returns<code>false</code>, if <b>this</b> object references are shared
        /// among other instances of objects.
        /// </summary>
        public bool IsDetached => throw new NotImplementedException();

        /// <summary>
        /// Returns the unique association id (assignment id).
        /// </summary>
        public AssociationId AssociationId => throw new NotImplementedException();

        /// <summary>
        /// Gets the remodeled value, which indicates if the object itself or any of our subobject's got
        /// remodeled by an upload.
        /// </summary>
        public bool Remodeled => throw new NotImplementedException();

        /// <summary>
        /// Has the same signature as the abstract method on DictionaryProxyBase, but this class
        /// does not derive from it, so nothing here overrides it.
        /// </summary>
        internal void UpdateValue(Interfaces.ICollectionRecord collectionRecord, object newValue)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the key from a <paramref name="value"/>
        /// </summary>
        /// <param name="value">Object to receive it's key</param>
        /// <returns>Returns the key of a persistent object. <b>default(TKey)</b> if the object is not in this Dictionary. Throws an <b>Exception</b> if there's multiple entries.</returns>
        public TKey KeyFromValue(TValue value)
        {
            throw new NotImplementedException("DictionaryProxy/KeyFromValue");
        }

        /// <summary>
        /// Returns the object identified by the given object id or <code>null</code>,
        /// if there is no flcorresponding opened object in the persistent context.
        /// </summary>
        /// <param name="nOid">The object id of the type int in the PM database.</param>
        /// <returns>
        /// The requested object which can be a simple object, named object or a collection search object.
        /// <para />
        /// If the object is requested from a detached object hierarchy, the returned object
        /// might be a detached copy of the object. In this case the hierarchy level is limited always 
        /// from the sub object to the server object.
        /// </returns>
        public Interfaces.IObject FindObject(int nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the object identified by the given object id or <code>null</code>,
        /// if there is no flcorresponding opened object in the persistent context.
        /// </summary>
        /// <param name="nOid">The object id of the type long in the PM database.</param>
        /// <returns>
        /// The requested object which can be a simple object, named object or a collection search object.
        /// <para />
        /// If the object is requested from a detached object hierarchy, the returned object
        /// might be a detached copy of the object. In this case the hierarchy level is limited always 
        /// from the sub object to the server object.
        /// </returns>
        public Interfaces.IObject FindObject(long nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the object identified by the given object id or <code>null</code>,
        /// if there is no corresponding opened object in the persistent context.
        /// </summary>
        /// <remarks>
        /// Deep search is done in collections
        /// </remarks>
        /// <param name="nOid">The object id of the type int in the PM database.</param>
        /// <returns>
        /// The requested object which can be a simple object, named object or a collection search object.
        /// <para />
        /// If the object is requested from a detached object hierarchy, the returned object
        /// might be a detached copy of the object. In this case the hierarchy level is limited always 
        /// from the sub object to the server object.
        /// </returns>
        public Interfaces.IObject FindObjectDeep(int nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the object identified by the given object id or <code>null</code>,
        /// if there is no corresponding opened object in the persistent context.
        /// </summary>
        /// <remarks>
        /// Deep search is done in collections
        /// </remarks>
        /// <param name="nOid">The object id of the type long in the PM database.</param>
        /// <returns>
        /// The requested object which can be a simple object, named object or a collection search object.
        /// <para />
        /// If the object is requested from a detached object hierarchy, the returned object
        /// might be a detached copy of the object. In this case the hierarchy level is limited always 
        /// from the sub object to the server object.
        /// </returns>
        public Interfaces.IObject FindObjectDeep(long nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the server object within the context, specified by its object id, ign nOid
        /// </summary>
        /// <param name="nServerObjectId">The object id fo the pcb object requested in the PM database.</param>
        /// <returns>
        /// The server object or null, if no matching oid can be found in the persistent context.
        /// </returns>
        public Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the server object within the context, specified by its object id, ign nOid
        /// </summary>
        /// <param name="nServerObjectId">The object id fo the pcb object requested in the PM database.</param>
        /// <returns>
        /// The server object or null, if no matching oid can be found in the persistent context.
        /// </returns>
        public Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This method returns if an object from any hierarchy is still used in this PM context (i.e. it can be reached from the AS PM root object)
        /// </summary>
        /// <param name="nOid">Object id</param>
        /// <returns>If the object is still references, i.e. can be reached from the root, is returned</returns>
        public bool IsReferencedInHierarchy(int nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This method returns if an object from any hierarchy is still used in this PM context (i.e. it can be reached from the AS PM root object)
        /// </summary>
        /// <param name="nOid">Object id</param>
        /// <returns>If the object is still references, i.e. can be reached from the root, is returned</returns>
        public bool IsReferencedInHierarchy(long nOid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fills a given dictionary with server objects of type ServerObjectBase
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag, if we should include only loaded sub-objects in the result</param>
        /// <param name="nHierarchyLevel">Flag, how deep we should search for sub-objects</param>
        /// <param name="dictServerObjects">Dictionary of ServerObjectBase and int to receive the server objects</param>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns a collection of all child subObjects in the dictionary, but not second nested level.
        /// </summary>
        /// <returns>List of sub sub objects</returns>
        public void GetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// This class provides generic handling of DictionaryProxy updates.
    /// </summary>
    [Serializable]
    public abstract class DictionaryProxyBase
    {
        internal abstract void UpdateValue(Interfaces.ICollectionRecord collectionRecord, object newValue);
    }
}
