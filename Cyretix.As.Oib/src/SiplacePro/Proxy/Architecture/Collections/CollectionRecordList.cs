using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// CollectionRecordList
    /// </summary>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    [Serializable]
    public class CollectionRecordList<TValue> : CollectionRecordBase<TValue>, IObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionRecordList{TValue}"/> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="valueIsReferenceToNonserverObject">if set to <c>true</c> object is referencing to non-serverobject.</param>
        /// <param name="isRemodeled">if set to <c>true</c> [is remodeled].</param>
        internal CollectionRecordList(TValue obj, IObject parent, long recordId, bool valueIsReferenceToNonserverObject, bool isRemodeled = false)
            : base(obj, parent, recordId, valueIsReferenceToNonserverObject, isRemodeled)
        {
            // Without a named server parent, nothing is registered or reparented, even for records
            // that have an id.
            if (ServerParentNamed == null)
            {
                return;
            }

            // A record with a server id registers itself and is cached by id; an id-less record
            // instead attaches its owned value to the parent.
            if (m_RecordId_Long != -1)
            {
                ServerParentNamed.AddSubObject(this);
                SessionInstance.ObjectCache.AddCollectionRecord(recordId, this);
            }
            else if (IObjectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                ((ObjectBase) (object) IObjectValue).SetParent(m_Parent, false, true);
                ServerParentNamed.AddSubObject(IObjectValue);
            }
        }

        /// <summary>
        /// Gets the type of the object.
        /// </summary>
        /// <value>The name of the object type as string.</value>
        public string ObjectTypeName
        {
            get { return "CollectionRecordList<" + typeof(TValue) + ">"; }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// Internals the get child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            base.InternalGetChildSubObjects(childObjects);

            // Only records with a server id appear in the list themselves, while id-less records
            // contribute only what the base adds.
            if (m_RecordId_Long != -1)
            {
                childObjects.Add(this);
            }
        }
   
        /// <summary>
        /// Removes from sub object cache and set parent null.
        /// </summary>
        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            RemoveFromSubObjectCacheAndSetParentNullBase();
        }
    }
}
