namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region Using

    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    /// <summary> 
    /// Describes a KeyValuePair inside of the collection dictionary. It basically just encapsulated the nOid and the
    /// according value of the key/value pair. 
    /// <para>This record only operates read-only! This means that setting the value will always create a new object which
    /// then must be assinged to the dictionary again</para> 
    /// </summary>
    public partial class CollectionRecordBase<TValue> : CollectionRecordInternal, ICollectionRecord
    {
        #region Internal Methods

        /// <summary>
        /// Updates the long id and the legacy int id together, then informs the named server parent
        /// so its sub-object registry follows the new id; detached records only change locally.
        /// </summary>
        internal override void UpdateRecordId(long nRecordId)
        {
            //Store the RecordId for internal use
            this.m_RecordId_Long = nRecordId;

            // Truncating cast; ids larger than int.MaxValue give a wrong legacy value.
            this.m_RecordId = (int)this.m_RecordId_Long;

            // Passes the new id as both arguments, so the old-id argument is not the previous id.
            if (ServerParentNamed != null)
            {
                //Update recordId
                ServerParentNamed.UpdateSubObjectOID(this, nRecordId, nRecordId);
            }
        }

        #endregion
       
        #region Protected Internal Methods

        /// <summary>
        /// A record with its own id is removed from the parent's name scope and from the session's
        /// object cache. A record without an id passes the removal on to its value instead. In both
        /// cases the parent is cleared afterwards.
        /// </summary>
        protected void RemoveFromSubObjectCacheAndSetParentNullBase()
        {
            if (ServerParent != null)
            {
                // Does we have a named reference?
                if (this.m_RecordId_Long != -1L)
                {
                    // Remove sub-object name scope
                    ((NamedObjectBase)ServerParent).RemoveSubObject(this);

                    // Get rid of object into object cache as well
                    this.SessionInstance.ObjectCache.RemoveCollectionRecord(this.m_RecordId_Long);
                }
                // Unnamed sub-object...
                else if (this.IObjectValue != null && !m_valueIsReferenceToNonserverObject)
                {                    
                    ((ObjectBase)this.IObjectValue).RemoveFromSubObjectCacheAndSetParentNull();
                }
            }
            // Cleared last because ServerParent and SessionInstance above both depend on the
            // parent; clearing it earlier would skip the cache removal.
            this.m_Parent = null;
        }
        
        #endregion
    }
}
