/*
 * Carries one update notification: its session, whether it was local, its transaction packet
 * number, and lists of remapped property ids, association ids and object types. Equality compares
 * the two flags, the session and the two id-list references, and ignores the packet number and
 * object types.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    public class UpdateEventArgs : IEquatable<UpdateEventArgs>
    {
        private readonly Session _session;
        
        private readonly List<PropertyId> _mappedPids;
        private readonly List<AssociationId> _mappedAids;
        public readonly bool Local;
        internal readonly bool TriggeredByGeneralEvent;


        /// <summary>
        /// The copy gets new lists holding the same items, so adding to them leaves the source
        /// untouched; TriggeredByGeneralEvent is not copied and is false in the copy.
        /// </summary>
        protected UpdateEventArgs(UpdateEventArgs args)
        {
            _session = args.Session;
            Local = args.Local;
            _mappedAids = new List<AssociationId>(args.RemappedAssociationIds);
            _mappedPids = new List<PropertyId>(args.RemappedPropertyIds);
            RemappedObjectTypes = new List<ObjectType>(args.RemappedObjectTypes);
            TransactionPacketNumber = args.TransactionPacketNumber;
        }

        // Resolves the session from the given sessionId
        internal UpdateEventArgs(string sessionId, bool local, int transactionNumber)
        {
            // A null lookup result is kept as is, and reading SessionId then throws
            // NullReferenceException.
            _session = SessionManager.GetSessionById(sessionId);
            Local = local;

            _mappedPids = new List<PropertyId>();
            _mappedAids = new List<AssociationId>();
            RemappedObjectTypes = new List<ObjectType>();
            TransactionPacketNumber = transactionNumber;
        }

        /// <summary>
        /// The given lists are kept by reference, so later changes by the caller show through; a
        /// null list becomes an empty one.
        /// </summary>
        internal UpdateEventArgs(Session session, List<PropertyId> remappedPropertyIds, List<AssociationId> remappedAssociationIds, bool local, bool triggeredByGeneralEvent, int transactionNumber)
        {
            _session = session;
            Local = local;
            TriggeredByGeneralEvent = triggeredByGeneralEvent;
            _mappedPids = remappedPropertyIds ?? new List<PropertyId>();
            _mappedAids = remappedAssociationIds ?? new List<AssociationId>();
            RemappedObjectTypes = new List<ObjectType>();
            TransactionPacketNumber = transactionNumber;
        }

        public string SessionId
        {
            get { return _session.SessionId; }
        }

        public Session Session
        {
            get { return _session; }
        }

        public int TransactionPacketNumber { get; }


        /// <summary>
        /// Returns the internal list itself, so callers can add ids to this instance directly.
        /// </summary>
        public List<PropertyId> RemappedPropertyIds
        {
            get { return _mappedPids; }
        }

        public List<AssociationId> RemappedAssociationIds
        {
            get { return _mappedAids; }
        }

        public List<ObjectType> RemappedObjectTypes { get; }

        public bool Equals(UpdateEventArgs other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static Equals on the lists compares references, because List does not override
            // Equals; two args built with separate lists of equal content are unequal.
            return other.TriggeredByGeneralEvent.Equals(TriggeredByGeneralEvent) 
                && other.Local.Equals(Local) 
                && Equals(other._mappedAids, _mappedAids) 
                && Equals(other._mappedPids, _mappedPids) 
                && Equals(other._session, _session);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so an instance of a derived class passed as object
            // compares unequal even with identical fields.
            if (obj.GetType() != typeof(UpdateEventArgs))
            {
                return false;
            }

            return Equals((UpdateEventArgs)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses the same fields as Equals, combined with multiplier 397 and
                // wrapping on overflow; with TriggeredByGeneralEvent false (0) and Local true (1),
                // result is 0 * 397 ^ 1 = 1 before the list hashes are mixed in.
                int result = TriggeredByGeneralEvent.GetHashCode();
                result = (result * 397) ^ Local.GetHashCode();
                result = (result * 397) ^ (_mappedAids != null ? _mappedAids.GetHashCode() : 0);
                result = (result * 397) ^ (_mappedPids != null ? _mappedPids.GetHashCode() : 0);
                result = (result * 397) ^ (_session != null ? _session.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// The static object.Equals treats two nulls as equal and one null as unequal before
        /// calling the overridden Equals(object).
        /// </summary>
        public static bool operator ==(UpdateEventArgs left, UpdateEventArgs right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(UpdateEventArgs left, UpdateEventArgs right)
        {
            return !Equals(left, right);
        }
    }
}
