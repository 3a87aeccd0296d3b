/*
 * Holds one unkeyed entry of a proxy list. It uses the same two-way registration as the keyed
 * record: a record with a server-side id registers itself with the owner and the session cache,
 * while a record with id -1 parents its value to the owner. Both paths run only when
 * ServerParentNamed is non-null, so a record without a named server parent registers nothing.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    [Serializable]
    public class CollectionRecordList<TValue> : CollectionRecordBase<TValue>, IObject
    {
        internal CollectionRecordList(TValue obj, IObject parent, int recordId, bool valueIsReferenceToNonserverObject, bool isRemodeled)
            : base(obj, parent, recordId, valueIsReferenceToNonserverObject, isRemodeled)
        {

            if (ServerParentNamed != null)
            {
                if (m_RecordId != -1)
                {
                    ServerParentNamed.AddSubObject(this);
                    SessionInstance.ObjectCache.AddCollectionRecord(recordId, this);
                }
                else
                {

                    // A value flagged as a reference to a non-server object, or a null value, is
                    // left without a parent.
                    if (IObjectValue != null && !m_valueIsReferenceToNonserverObject)
                    {
                        ((ObjectBase)IObjectValue).SetParent(m_Parent, false, true);
                        ServerParentNamed.AddSubObject(IObjectValue);
                    }

                }
            }

        }

        public string ObjectTypeName
        {
            get => "CollectionRecordList<" + typeof(TValue) + ">";
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// The base contributes first, then the record itself is added only when it has a
        /// server-side id.
        /// </summary>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {

            base.InternalGetChildSubObjects(childObjects);

            if (m_RecordId != -1)
            {
                childObjects.Add(this);
            }
        }

        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            RemoveFromSubObjectCacheAndSetParentNullBase();
        }
    }
}
