/*
 * Carries one update notification: its session, whether it is local, whether a general event
 * triggered it, a transaction packet number, and lists of remapped property ids, association ids
 * and object types. One constructor copies another instance, one looks the session up by id and
 * starts with empty lists, and one takes the lists directly. Equality and hashing compare the two
 * flags, the session and the identity of the two id lists.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public class UpdateEventArgs : IEquatable<UpdateEventArgs> {
        public readonly bool Local;

        internal readonly bool TriggeredByGeneralEvent;

        private readonly Session _session;

        private readonly List<PropertyId> _mappedPids;

        private readonly List<AssociationId> _mappedAids;



        /// <summary>
        /// The lists are copied into new ones, so changing the copy leaves the source alone.
        /// Because Equals compares list references, the copy never equals its source.
        /// TriggeredByGeneralEvent is not copied and stays false.
        /// </summary>
        protected UpdateEventArgs(UpdateEventArgs args) {
            _session = args.Session;
            Local = args.Local;
            _mappedAids = new List<AssociationId>(args.RemappedAssociationIds);
            _mappedPids = new List<PropertyId>(args.RemappedPropertyIds);
            RemappedObjectTypes = new List<ObjectType>(args.RemappedObjectTypes);
            TransactionPacketNumber = args.TransactionPacketNumber;
        }

        internal UpdateEventArgs(String sessionId, bool local, int transactionNumber) {
            // Holds whatever SessionManager returns for the id. The callback code treats that
            // result as possibly null, and SessionId would then throw.
            _session = SessionManager.GetSessionById(sessionId);
            Local = local;
            _mappedPids = new List<PropertyId>();
            _mappedAids = new List<AssociationId>();
            RemappedObjectTypes = new List<ObjectType>();
            TransactionPacketNumber = transactionNumber;
        }

        internal UpdateEventArgs(Session session, List<PropertyId> remappedPropertyIds, List<AssociationId> remappedAssociationIds, bool local, bool triggeredByGeneralEvent, int transactionNumber) {
            _session = session;
            Local = local;
            TriggeredByGeneralEvent = triggeredByGeneralEvent;
            // A null list becomes an empty one, while a given list is kept by reference, so later
            // changes made by the caller show in these args.
            _mappedPids = remappedPropertyIds ?? new List<PropertyId>();
            _mappedAids = remappedAssociationIds ?? new List<AssociationId>();
            RemappedObjectTypes = new List<ObjectType>();
            TransactionPacketNumber = transactionNumber;
        }

        public string SessionId {
            get { return _session.SessionId; }
        }

        public Session Session {
            get { return _session; }
        }

        public int TransactionPacketNumber { get; private set; }

        public List<PropertyId> RemappedPropertyIds {
            get { return _mappedPids; }
        }

        public List<AssociationId> RemappedAssociationIds {
            get { return _mappedAids; }
        }

        public List<ObjectType> RemappedObjectTypes { get; private set; }

        public bool Equals(UpdateEventArgs other) {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            // List equality is by reference, so two args that hold equal ids in separate lists are
            // unequal. TransactionPacketNumber and RemappedObjectTypes take no part in the
            // comparison.
            return other.TriggeredByGeneralEvent.Equals(TriggeredByGeneralEvent) && other.Local.Equals(Local) && Equals(other._mappedAids, _mappedAids) && Equals(other._mappedPids, _mappedPids) && Equals(other._session, _session);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Because of the exact-type test, an instance of a derived class never equals another
            // through this overload.
            if (obj.GetType() != typeof(UpdateEventArgs)) return false;
            return Equals((UpdateEventArgs)obj);
        }

        public override int GetHashCode() {
            // Combines the same fields as Equals, multiplying by 397 and XORing at each step.
            // Unchecked lets the product wrap instead of throwing.
            unchecked {
                int result = TriggeredByGeneralEvent.GetHashCode();
                result = (result * 397) ^ Local.GetHashCode();
                result = (result * 397) ^ (_mappedAids != null ? _mappedAids.GetHashCode() : 0);
                result = (result * 397) ^ (_mappedPids != null ? _mappedPids.GetHashCode() : 0);
                result = (result * 397) ^ (_session != null ? _session.GetHashCode() : 0);
                return result;
            }
        }

        public static bool operator ==(UpdateEventArgs left, UpdateEventArgs right) {
            // The static object.Equals returns true for two nulls and false when only one is null,
            // and otherwise calls the override.
            return Equals(left, right);
        }

        public static bool operator !=(UpdateEventArgs left, UpdateEventArgs right) {
            return !Equals(left, right);
        }
    }
}
