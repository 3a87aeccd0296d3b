/*
 * Record type of the proxy collections: it implements IObject, so a record exposes the same
 * identity, parent and lookup members as other proxy objects, and DictionaryProxy.UpdateValue and
 * DictionaryProxyBase.UpdateValue accept it together with a new value. Members come in int and
 * long pairs, as OID and OID_Long, RecordId and RecordId_Long, and the FindObject, FindObjectDeep,
 * FindServerObject and IsReferencedInHierarchy overloads.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    public class ICollectionRecord : IObject
    {
        public Session SessionInstance => throw new NotImplementedException();

        public int OID => throw new NotImplementedException();

        public long OID_Long => throw new NotImplementedException();

        public ObjectType ObjectType => throw new NotImplementedException();

        public string ObjectTypeName => throw new NotImplementedException();

        public bool IsReadOnly => throw new NotImplementedException();

        public IObject Parent => throw new NotImplementedException();

        public IObject ServerParent => throw new NotImplementedException();

        public int ServerParentOID => throw new NotImplementedException();

        public long ServerParentOID_Long => throw new NotImplementedException();

        public NamedObjectBase ServerParentNamed => throw new NotImplementedException();

        public bool IsResourceObject => throw new NotImplementedException();

        public bool IsNamedObject => throw new NotImplementedException();

        public bool IsDetached => throw new NotImplementedException();

        public AssociationId AssociationId => throw new NotImplementedException();

        public bool Remodeled => throw new NotImplementedException();

        /// <summary>
        /// Declared without an access modifier inside a class, so this and the next three
        /// properties are private; as get-only auto-properties that nothing here assigns, they keep
        /// their default of null or zero.
        /// </summary>
        object ValueObject { get; }

        /// <summary>
        /// Obsolete with the error flag set to false, so uses compile with a warning; the message
        /// points to RecordId_Long, the long form of the same id.
        /// </summary>
        [Obsolete("Please use the new RecordId_Long property instead.", false)]
        int RecordId { get; }

        /// <summary>
        /// The record value typed as IObject, next to the untyped ValueObject.
        /// </summary>
        IObject IObjectValue { get; }

        long RecordId_Long { get; }

        public IObject FindObject(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObject(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(int nServerObjectId)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(long nServerObjectId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same signature as the DictionaryProxy member of this name: a flag for loaded-only
        /// results, a hierarchy level and a dictionary to fill with server objects.
        /// </summary>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            throw new NotImplementedException();
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(int nOid)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(long nOid)
        {
            throw new NotImplementedException();
        }
    }
}
