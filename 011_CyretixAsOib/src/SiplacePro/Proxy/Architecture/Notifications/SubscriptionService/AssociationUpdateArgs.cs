/*
 * Reports a changed association to subscribers as an association id, an OID taken from the
 * caller's sub-object id, an object type and an identity. The base UpdateEventArgs carries the
 * session, the remapped association ids, a local-update flag and the transaction number.
 * CloneWithChangedAid gives a copy of the same update under a different association id. That copy
 * moves the new id out of the remapped list and puts the old one in, so the set of ids still
 * covers both. Equality and hashing combine the base state with Identity, AssociationId and OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Necitem;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Objects;

	public class AssociationUpdateArgs : UpdateEventArgs, IEquatable<AssociationUpdateArgs>
	{
		public readonly AssociationId AssociationId;

		public readonly int OID;

		public readonly ObjectType ObjectType;
		public readonly Identity Identity;

		/// <summary>
		/// nSubObjectId is stored as OID. The base receives null for the property id list and the
		/// remapped association ids in its third argument.
		/// </summary>
		internal AssociationUpdateArgs( 
			AssociationId aid, 
			int nSubObjectId, 
			ObjectType ot, 
			Session session, 
			List< AssociationId> remappedAiDs,
			bool bLocalUpdate, 
			Identity identity, 
			int transactionNumber)
			: base(session, null, remappedAiDs, bLocalUpdate, false, transactionNumber)
		{
			AssociationId = aid;
			OID = nSubObjectId;
			ObjectType = ot;
			Identity = identity;
		}

		/// <summary>
		/// Used only by CloneWithChangedAid. Taking aid out of RemappedAssociationIds and adding
		/// args.AssociationId means that, for example, cloning an update on A with aid B leaves B
		/// as the reported id and A listed as remapped.
		/// </summary>
		private AssociationUpdateArgs( AssociationUpdateArgs args, AssociationId aid)
			: base(args)
		{
			AssociationId = aid;
			OID = args.OID;
			ObjectType = args.ObjectType;

			RemappedAssociationIds.Remove( aid);
			RemappedAssociationIds.Add( args.AssociationId);

			Identity = args.Identity;
		}

		public bool Equals(AssociationUpdateArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// ObjectType is left out of the comparison, so two updates match when base state,
			// Identity, AssociationId and OID agree.
			return base.Equals(other)
				&& object.Equals(other.Identity, Identity)
				&& object.Equals(other.AssociationId, AssociationId)
				&& other.OID == OID;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as AssociationUpdateArgs);
		}

		public override int GetHashCode()
		{
			// Same 397 multiply-and-XOR scheme as the other update args. A null Identity
			// contributes 0, so with a base hash of 1 the value after that step is 397.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ AssociationId.GetHashCode();
			hashCode = (hashCode * 397) ^ OID;
			return hashCode;
		}

		public static bool operator == (AssociationUpdateArgs left, AssociationUpdateArgs right)
		{
			// Resolves to the static object.Equals(object, object), which handles nulls before
			// calling the virtual Equals.
			return Equals(left, right);
		}

		public static bool operator != (AssociationUpdateArgs left, AssociationUpdateArgs right)
		{
			return Equals(left, right) == false;
		}

		internal AssociationUpdateArgs CloneWithChangedAid( AssociationId aid)
		{
			return new AssociationUpdateArgs( this, aid);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			// Swallowing exceptions keeps ToString from throwing, for example if
			// RemappedAssociationIds.Log fails, at the cost of a possibly truncated string.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" AssociationId: '{0}',", AssociationId);
				sb.AppendFormatSafe(" OID: '{0}',", OID);
				sb.AppendFormatSafe(" Identity: '{0}'", Identity);
				sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", RemappedAssociationIds.Log());
			}
			catch
			{
			}

			return sb.ToString();
		}
	}
}
