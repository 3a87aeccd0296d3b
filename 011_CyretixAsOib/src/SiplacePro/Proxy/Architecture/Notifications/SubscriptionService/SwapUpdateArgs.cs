/*
 * Describes two sub-objects, OID1 and OID2, swapping places within an association, together with
 * the object type and an identity. The base UpdateEventArgs carries remapped association ids,
 * session, local-update flag and transaction number. The constructor copies the association id
 * into both AssociationId and the obsolete AID. Equality matches on base state plus both OIDs,
 * ObjectType and Identity, and the hash mixes the same fields.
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

	public class SwapUpdateArgs : UpdateEventArgs, IEquatable<SwapUpdateArgs>
	{
		public readonly Identity Identity;

		public readonly ObjectType ObjectType;

		public readonly int OID1;

		public readonly int OID2;

		/// <summary>
		/// AID and AssociationId are independent mutable fields, so only construction keeps them
		/// equal.
		/// </summary>
		[Obsolete( "This property has been renamed to AssociationId. Please update your code to refer to that property.")]
		public AssociationId AID;

		public AssociationId AssociationId;

		/// <summary>
		/// Null is passed in the base's property id slot, and the remapped association ids go in
		/// the next one.
		/// </summary>
		internal SwapUpdateArgs(
			AssociationId aid,
			int nOID1,
			int nOID2,
			ObjectType ot,
			Session session,
			List< AssociationId> remappedAIDs,
			bool bLocalUpdate,
			Identity identity,
			int transactionNumber)
			: base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
		{
			ObjectType = ot;
			OID1 = nOID1;
			OID2 = nOID2;
			AssociationId = aid;
			AID = aid;
			Identity = identity;
		}

		public bool Equals(SwapUpdateArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// The OIDs are compared by position, so a swap of 1 with 2 does not equal a swap of 2
			// with 1. AssociationId is not compared.
			return base.Equals(other) 
				&& other.OID2 == OID2 
				&& other.OID1 == OID1 
				&& object.Equals(other.ObjectType, ObjectType)
				&& object.Equals(other.Identity, Identity);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as SwapUpdateArgs);
		}

		public override int GetHashCode()
		{
			// Same order as Equals: OID2 first, then OID1. Different orders give different hashes,
			// for example base 0 with OIDs 1 and 2 gives (0 ^ 2)*397 ^ 1 = 795 before the type is
			// added.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ OID2;
			hashCode = (hashCode * 397) ^ OID1;
			hashCode = (hashCode * 397) ^ ObjectType.GetHashCode();
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			return hashCode;
		}

		public static bool operator == (SwapUpdateArgs left, SwapUpdateArgs right)
		{
			// Static object.Equals deals with nulls before the virtual Equals runs.
			return Equals(left, right);
		}

		public static bool operator != (SwapUpdateArgs left, SwapUpdateArgs right)
		{
			return Equals(left, right) == false;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Exceptions from formatting are swallowed, so ToString returns whatever text was
			// built before the failure.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" AssociationId: '{0}',", AssociationId);
				sb.AppendFormatSafe(" OID1: '{0}',", OID1);
				sb.AppendFormatSafe(" OID2: '{0}',", OID2);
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
