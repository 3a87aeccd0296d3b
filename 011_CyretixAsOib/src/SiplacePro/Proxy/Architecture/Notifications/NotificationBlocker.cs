using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Handle update blockers.
    /// Blocks update notifications for given object types, properties and associations,
    /// optionally only when they come from a given server type.
    /// </summary>
    public class NotificationBlocker
    {
        /// <summary>
        /// Block the update requests of the given object types.
        /// </summary>
        /// <param name="ots">array of object types</param>
        public void BlockObjectUpdates(ObjectType[] ots)
        {
            // Entries are added one at a time. If one fails, for example because it is already
            // blocked, the earlier entries stay blocked and the rest are skipped. A null array
            // throws before anything is blocked.
            foreach(ObjectType ot in ots)
            {
                this.BlockObjectUpdate(ot);
            }
        }

        /// <summary>
        /// Block the update requests of the given properties.
        /// </summary>
        /// <param name="ids">array of properties</param>
        public void BlockPropertyUpdates(PropertyId[] ids)
        {
            // Same rule as for object types: a duplicate stops the loop, but what was added before
            // it stays blocked.
            foreach(PropertyId id in ids)
            {
                this.BlockPropertyUpdate(id);
            }
        }

        /// <summary>
        /// Block the update requests of the given associations.
        /// </summary>
        /// <param name="ids">array of associations</param>
        public void BlockAssociationUpdates(AssociationId[] ids)
        {
            // Same partial-failure rule: entries before a duplicate remain blocked.
            foreach(AssociationId id in ids)
            {
                this.BlockAssociationUpdate(id);
            }
        }

        /// <summary>
        /// Block the update requests of the given object type.
        /// </summary>
        /// <param name="nObjectType">object type</param>
        public void BlockObjectUpdate(ObjectType nObjectType)
        {
            // The SortedList is used as a set with null values. Add throws ArgumentException if
            // the type is already blocked, so blocking twice is an error, not a no-op.
            _setBlockedObjectUpdates.Add((object)nObjectType, null);
        }
        /// <summary>
        /// Unblock the given object type.
        /// </summary>
        /// <param name="nObjectType">object types</param>
        public void UnblockObjectUpdate(ObjectType nObjectType)
        {
            // Removing a type that is not blocked does nothing.
            _setBlockedObjectUpdates.Remove((object)nObjectType);            
        }
        /// <summary>
        /// Block the update requests of the given property.
        /// </summary>
        /// <param name="nPropertyId">property</param>
        public void BlockPropertyUpdate(PropertyId nPropertyId)
        {
            // Keys in one SortedList must be comparable with each other. Only one key type is ever
            // added to each list, boxed to object for the non-generic collection.
            _setBlockedPropertyUpdates.Add((object)nPropertyId, null);
        }
        /// <summary>
        /// Unblock the given property.
        /// </summary>
        /// <param name="nPropertyId">property</param>
        public void UnblockPropertyUpdate(PropertyId nPropertyId)
        {
            _setBlockedPropertyUpdates.Remove((object)nPropertyId);
        }
        /// <summary>
        /// Block the update requests of the given associations.
        /// </summary>
        /// <param name="nAssociationId">association</param>
        public void BlockAssociationUpdate(AssociationId nAssociationId)
        {
            // Blocking the same association twice throws.
            _setBlockedAssociationUpdates.Add((object)nAssociationId, null);
        }

        /// <summary>
        /// Unblock the given association.
        /// </summary>
        /// <param name="nAssociationId">association</param>
        public void UnblockAssociationUpdate(AssociationId nAssociationId)
        {
            _setBlockedAssociationUpdates.Remove((object)nAssociationId);
        }

        /// <summary>
        /// Checks if the given object type or association is blocked.
        /// </summary>
        /// <param name="objectType">object type</param>
        /// <param name="nAID">nAID of association</param>
        /// <returns>true if update is blocked, false otherwise</returns>
        public bool IsUpdateBlocked(ObjectType objectType, AssociationId nAID)
        {
            // With no object type and no association blocked, both lookups are skipped.
            if ((_setBlockedObjectUpdates.Count == 0) && (_setBlockedAssociationUpdates.Count == 0)) 
            {
                return false;
            }
            else 
            {
                // The object type is checked first, and a blocked type blocks the update whatever
                // the association. For example, a blocked type with an unblocked association still
                // returns true.
                if (_setBlockedObjectUpdates.Contains((object)objectType))
                {
                    return true;
                }
                // If the type is not blocked, the result depends only on the association.
                if (!_setBlockedAssociationUpdates.Contains((object)nAID))
                {
                    return false;
                }            

                return true;
            }	
        }

        /// <summary>
        /// Is this notification blocked from specific source
        /// </summary>
        /// <param name="otObjectUpdated">updated object type</param>
        /// <param name="otServer">update source type</param>
        /// <returns>true if update is blocked, false otherwise</returns>
        public bool IsUpdateBlockedAdvanced(ObjectType otObjectUpdated, ObjectServerType otServer)
        {
            // Nothing registered means nothing is blocked from any source.
            if ((_mapBlockObjectUpdateAdvanced.Count == 0) && (_mapBlockObjectUpdateAdvanced.Count == 0))
            {
                return false;
            }
            else
            {
                // A block applies only to the one server type stored for this object type. The
                // same type arriving from another server passes.
                if (_mapBlockObjectUpdateAdvanced.ContainsKey((object)otObjectUpdated))
                {
                    // The stored value is boxed, and the cast unboxes it to ObjectServerType
                    // before comparing.
                    if ((ObjectServerType)_mapBlockObjectUpdateAdvanced[otObjectUpdated] == otServer)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Is this notification blocked from specific source
        /// </summary>
        /// <param name="nAID">association</param>
        /// <param name="otServer">update source type</param>
        /// <returns>true if update is blocked, false otherwise</returns>
        public bool IsUpdateBlockedAdvanced(AssociationId nAID, ObjectServerType otServer)
        {
            if ((_mapBlockObjectAssociationAdvanced.Count == 0) && (_mapBlockObjectAssociationAdvanced.Count == 0))
            {
                return false;
            }
            else
            {
                // Same rule as for object types: one stored server type per association.
                if (_mapBlockObjectAssociationAdvanced.ContainsKey((object)nAID))
                {
                    if ((ObjectServerType)_mapBlockObjectAssociationAdvanced[nAID] == otServer)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Block object update notifications from specified source
        /// </summary>
        /// <param name="otObjectUpdated">Mapping object</param>
        /// <param name="otServer">Update source types</param>
        public void BlockObjectUpdateAdvanced(ObjectType otObjectUpdated, ObjectServerType otServer)
        {
            // Hashtable.Add throws if the object type already has a source, so only one server
            // type can be blocked per object type. To switch servers, unblock first.
            _mapBlockObjectUpdateAdvanced.Add((object)otObjectUpdated, (object)otServer);
        }

        /// <summary>
        /// Unblock specified blocked update notifications from specified source
        /// </summary>
        /// <param name="otObjectUpdated">Blocked object</param>
        public void UnblockObjectUpdateAdvanced(ObjectType otObjectUpdated)
        {
            // This removes the block for its only stored source. Absent keys are ignored.
            _mapBlockObjectUpdateAdvanced.Remove((object)otObjectUpdated);
        }

        /// <summary>
        /// Block association notifications from sepcified source
        /// </summary>
        /// <param name="nAID">Mapping association</param>
        /// <param name="otServer">Update source types</param>
        public void BlockObjectAssociationAdvanced(AssociationId nAID, ObjectServerType otServer)
        {
            // As for object types, adding a second server type for the same association throws.
            _mapBlockObjectAssociationAdvanced.Add((object)nAID, (object)otServer);
        }

        /// <summary>
        /// Unblock specified blocked association notifications from specified source
        /// </summary>
        /// <param name="nAssociationId">Blocked association</param>
        public void UnblockObjectAssociationAdvanced(AssociationId nAssociationId)
        {
            // Absent associations are ignored.
            _mapBlockObjectAssociationAdvanced.Remove((object)nAssociationId);
        }

        /// <summary>
        /// Plain and source-specific blocks are kept apart. IsUpdateBlocked reads only the sorted
        /// lists, and the advanced checks read only the hashtables.
        /// </summary>
        private SortedList _setBlockedPropertyUpdates = new SortedList();
        private SortedList _setBlockedAssociationUpdates = new SortedList();
        private SortedList _setBlockedObjectUpdates = new SortedList();
       
        private Hashtable _mapBlockObjectUpdateAdvanced = new Hashtable();
        private Hashtable _mapBlockObjectAssociationAdvanced = new Hashtable();
    }
}
