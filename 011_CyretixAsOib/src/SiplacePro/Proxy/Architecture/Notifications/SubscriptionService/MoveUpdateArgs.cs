/*
 * Describes a move inside an association: the association id, the OID of the moved sub-object, the
 * target key KeyTo, the object type and an identity. Remapped association ids, session,
 * local-update flag and transaction number come from UpdateEventArgs. The constructor writes the
 * association id into both AssociationId and the obsolete AID, so both fields read the same value
 * after construction. No clone helper exists here. Equality matches on base state plus KeyTo, OID,
 * ObjectType and Identity.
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

	public class MoveUpdateArgs : UpdateEventArgs, IEquatable<MoveUpdateArgs>
	{
		public readonly Identity Identity;

		public readonly int KeyTo;

		public readonly ObjectType ObjectType;

		public readonly int OID;

		/// <summary>
		/// AID and AssociationId are public fields and not readonly. Assigning one after
		/// construction does not update the other.
		/// </summary>
		[Obsolete( "This property has been renamed to AssociationId. Please update your code to refer to that property.")]
		public AssociationId AID;

		public AssociationId AssociationId;

		/// <summary>
		/// nSubObjectId becomes OID and nKeyTo becomes KeyTo. Null goes to the base in the property
		/// id slot because only association ids are remapped for a move.
		/// </summary>
		internal MoveUpdateArgs(
			AssociationId aid,
			int nSubObjectId,
			int nKeyTo,
			ObjectType ot,
			Session session,
			List< AssociationId> remappedAIDs,
			bool bLocalUpdate,
			Identity identity,
			int transactionNumber)
			: base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
		{
			ObjectType = ot;
			OID = nSubObjectId;
			KeyTo = nKeyTo;
			AssociationId = aid;
			AID = aid;
			Identity = identity;
		}

		public bool Equals(MoveUpdateArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// AssociationId is not compared here. Two moves with the same OID, KeyTo, type,
			// identity and base state are equal even if their association ids differ.
			return base.Equals(other)
				&& other.KeyTo == KeyTo
				&& other.OID == OID
				&& object.Equals(other.ObjectType, ObjectType)
				&& object.Equals(other.Identity, Identity);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as MoveUpdateArgs);
		}

		public override int GetHashCode()
		{
			// Fields are hashed in the same order as Equals compares them. With a base hash of 3
			// and KeyTo 5, the first step gives 3*397 ^ 5 = 1191 ^ 5 = 1186.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ KeyTo;
			hashCode = (hashCode * 397) ^ OID;
			hashCode = (hashCode * 397) ^ ObjectType.GetHashCode();
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			return hashCode;
		}

		public static bool operator == (MoveUpdateArgs left, MoveUpdateArgs right)
		{
			// Calls static object.Equals, so null operands are handled before
			// MoveUpdateArgs.Equals runs.
			return Equals(left, right);
		}

		public static bool operator != (MoveUpdateArgs left, MoveUpdateArgs right)
		{
			return Equals(left, right) == false;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Swallows any formatting failure so that logging a move cannot throw; the caller gets
			// the partial text.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" AssociationId: '{0}',", AssociationId);
				sb.AppendFormatSafe(" OID: '{0}',", OID);
				sb.AppendFormatSafe(" KeyTo: '{0}',", KeyTo);
				sb.AppendFormatSafe(" Identity: '{0}'", Identity);
				sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", RemappedAssociationIds.Log());
			}
			catch { }

			return sb.ToString();
		}
	}
}
