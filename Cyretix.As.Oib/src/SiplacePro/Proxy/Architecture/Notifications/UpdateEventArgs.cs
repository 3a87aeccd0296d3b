/*
 * Describes one update notification of a Session: whether it was triggered locally, its packet
 * number, and lists of affected property ids, association ids and object types. Four constructors
 * build it from a session id looked up through SessionManager, from a session directly, from lists
 * supplied by the caller, or by copying another instance. Equality and hashing compare the
 * general-event flag, the local flag, the session and the list references themselves, not list
 * contents. They ignore the packet number and the object types.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Describes the changes of one update notification of a <see cref="Session"/>
    /// </summary>
    public class UpdateEventArgs : IEquatable<UpdateEventArgs> {
        /// <summary>
        /// Readonly fixes only the reference; the public properties hand out these lists, so
        /// callers can still add or remove ids.
        /// </summary>
        private readonly List<PropertyId> _mappedPids;
        private readonly List<AssociationId> _mappedAids;
        private readonly Session _session;

        /// <summary>
        /// Indicates if this update notification was triggered locally
        /// </summary>
        public readonly Boolean Local;

        /// <summary>
        /// Only the constructor that takes the id lists sets this; every other constructor leaves
        /// it false.
        /// </summary>
        internal readonly Boolean TriggeredByGeneralEvent;

        /// <summary>
        /// Use this ctor on consecutive events once the guid is resolved
        /// </summary>
        /// <param name="args"></param>
        protected UpdateEventArgs(UpdateEventArgs args) {
          _session = args.Session;
          Local = args.Local;
          // The copy gets new lists holding the same ids. Later changes to one instance's lists
          // therefore do not reach the other, and because equality compares list references, the
          // copy does not equal its source.
          _mappedAids = new List<AssociationId>(args.RemappedAssociationIds);
          _mappedPids = new List<PropertyId>(args.RemappedPropertyIds);
          RemappedObjectTypes = new List<ObjectType>(args.RemappedObjectTypes);
          TransactionPacketNumber = args.TransactionPacketNumber;
        }

        internal UpdateEventArgs(string sessionId, Boolean local, int transactionNumber) {
          // The session is resolved once here by id; SessionId and Session later read this stored
          // reference.
          _session = SessionManager.GetSessionById( sessionId );

          Local = local;
          _mappedPids = new List<PropertyId>();
          _mappedAids = new List<AssociationId>();
          RemappedObjectTypes = new List<ObjectType>();
          TransactionPacketNumber = transactionNumber;
        }

        internal UpdateEventArgs(Session session, Boolean local, int transactionNumber) {
          _session = session;
          Local = local;
          _mappedPids = new List<PropertyId>();
          _mappedAids = new List<AssociationId>();
          RemappedObjectTypes = new List<ObjectType>();
          TransactionPacketNumber = transactionNumber;
        }

        internal UpdateEventArgs(Session session, List<PropertyId> remappedPropertyIds,
                               List<AssociationId> remappedAssociationIds, Boolean local, Boolean triggeredByGeneralEvent, int transactionNumber) {
          _session = session;
          Local = local;
          TriggeredByGeneralEvent = triggeredByGeneralEvent;
          // A null argument becomes an empty list, so the properties never return null. A non-null
          // list is stored as is, so the caller and this instance share it.
          _mappedPids = remappedPropertyIds ?? new List<PropertyId>();
          _mappedAids = remappedAssociationIds ?? new List<AssociationId>();
          RemappedObjectTypes = new List<ObjectType>();
          TransactionPacketNumber = transactionNumber;
        }
      
      /// <summary>
      /// Returns the sessionid of update notification 
      /// </summary>
        public String SessionId {
            // Reads through the stored session, so a session must have been supplied or found at
            // construction.
            get { return _session.SessionId; }
        }

        /// <summary>
        /// Returns the session of update notification 
        /// </summary>
        public Session Session {
          get { return _session;}
      }

      /// <summary>
        /// Returns the id of the transaction package (consecutive per session)
        /// </summary>
        public Int32 TransactionPacketNumber {
            get;
        }

        /// <summary>
        /// List of properties which are affected.
        /// </summary>
        public List<PropertyId> RemappedPropertyIds {
            get { return _mappedPids; }
        }

        /// <summary>
        /// List of associations which are affected.
        /// </summary>
        public List<AssociationId> RemappedAssociationIds {
            get { return _mappedAids; }
        }

        /// <summary>
        /// Types of objects which are affected by the update notification 
        /// </summary>
        public List<ObjectType> RemappedObjectTypes { get; }

        public bool Equals( UpdateEventArgs other ) {
            if (ReferenceEquals( other, null ))
                return false;
            if (ReferenceEquals( this, other ))
                return true;
            // The static Equals calls on the lists fall back to reference equality. For example,
            // two instances built from different lists that hold the same ids compare unequal.
            return
                (other.TriggeredByGeneralEvent.Equals( TriggeredByGeneralEvent)
                && (other.Local.Equals( Local ) && Equals( other._mappedAids, _mappedAids ) && Equals( other._mappedPids, _mappedPids ) && Equals( other._session, _session )));
        }

        public override bool Equals( object obj ) {
            if (ReferenceEquals( null, obj ))
                return false;
            if (ReferenceEquals( this, obj ))
                return true;
            // An exact type match is required, so an instance of a derived type never equals a
            // plain UpdateEventArgs through this overload.
            if (obj.GetType() != typeof( UpdateEventArgs ))
                return false;
            return Equals( (UpdateEventArgs)obj );
        }

        public override int GetHashCode() {
            unchecked {
                // Combines the same five fields that Equals compares, each step multiplying by 397
                // and XOR-ing the next value. Unchecked lets the multiplication wrap instead of
                // throwing.
                int i_result = TriggeredByGeneralEvent.GetHashCode();
                i_result = (i_result * 397) ^ Local.GetHashCode();
                i_result = (i_result * 397) ^ (_mappedAids != null ? _mappedAids.GetHashCode() : 0);
                i_result = (i_result * 397) ^ (_mappedPids != null ? _mappedPids.GetHashCode() : 0);
                i_result = (i_result * 397) ^ (_session != null ? _session.GetHashCode() : 0);
                return i_result;
            }
        }

        public static bool operator ==( UpdateEventArgs left, UpdateEventArgs right ) {
            // The static object.Equals treats two nulls as equal and one null as unequal before
            // calling the virtual Equals.
            return Equals( left, right );
        }

        public static bool operator !=( UpdateEventArgs left, UpdateEventArgs right ) {
            return !Equals( left, right );
        }

        /// <summary>
        /// Only Local and the packet number are printed, for example "Local: True,
        /// TransactionPacketNumber: 5".
        /// </summary>
        public override String ToString()
        {
            var i_args = new System.Text.StringBuilder();
            try
            {
              i_args.AppendFormatSafe("Local: {0}, ", Local);
              i_args.AppendFormatSafe("TransactionPacketNumber: {0}", TransactionPacketNumber);
            }
            catch
            {
              // we catch everything here to make sure this doesn't cause troubles in the release
            }

            return i_args.ToString();
        }

    }
}
