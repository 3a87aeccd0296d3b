/*
 * Carries the details of a deleted association to subscribers: the association id, a sub-object
 * id, the object type and an identity. These sit on top of the session, remapped association ids,
 * local-update flag and transaction number held by UpdateEventArgs. The internal constructor
 * builds the first event. CloneWithChangedAid then makes a copy that reports the same deletion
 * under another association id and swaps that id into the remapped list. Equality, hashing and
 * ToString each start from the base class members before adding this type's fields.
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

	public class AssociationDeleteArgs : UpdateEventArgs, IEquatable<AssociationDeleteArgs>
	{
		public readonly AssociationId AssociationId;

		public readonly Identity Identity;

		public readonly ObjectType ObjectType;

		public readonly int SubObjectID;

		/// <summary>
		/// Copy constructor behind CloneWithChangedAid. The copy takes aid as its AssociationId and
		/// fixes the remapped list: the first entry equal to aid is taken out, if there is one, and
		/// the source's own id is added. Example: cloning an event for id A with aid B leaves B out
		/// of the list and adds A.
		/// </summary>
		private AssociationDeleteArgs( AssociationDeleteArgs args, AssociationId aid)
			: base(args)
		{
			AssociationId = aid;
			SubObjectID = args.SubObjectID;
			ObjectType = args.ObjectType;

			RemappedAssociationIds.Remove(aid);
			RemappedAssociationIds.Add( args.AssociationId);

			Identity = args.Identity;
		}

		/// <summary>
		/// The base call gets null in the slot that ObjectUpdateArgs fills with a property id list,
		/// and the caller's remapped association ids in the next slot.
		/// </summary>
		internal AssociationDeleteArgs(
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
			SubObjectID = nSubObjectId;
			ObjectType = ot;
			Identity = identity;
		}

		public bool Equals(AssociationDeleteArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Matches on base state, Identity, AssociationId and SubObjectID. object.Equals counts
			// two null identities as equal, and a null on one side only as unequal.
			return base.Equals(other)
				&& object.Equals(other.Identity, Identity)
				&& object.Equals(other.AssociationId, AssociationId)
				&& other.SubObjectID == SubObjectID;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as AssociationDeleteArgs);
		}

		public override int GetHashCode()
		{
			// Each step multiplies by 397 and XORs in the next field. With a base hash of 2 and a
			// null Identity, the first step gives 2*397 ^ 0 = 794. Overflow wraps silently in C#'s
			// default unchecked context.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ AssociationId.GetHashCode();
			hashCode = (hashCode * 397) ^ SubObjectID;
			return hashCode;
		}

		public static bool operator == (AssociationDeleteArgs left, AssociationDeleteArgs right)
		{
			// Two arguments resolve to the static object.Equals: two nulls are equal, one null is
			// not, and otherwise the virtual Equals above decides.
			return Equals(left, right);
		}

		public static bool operator != (AssociationDeleteArgs left, AssociationDeleteArgs right)
		{
			return Equals(left, right) == false;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Any exception from the formatting calls is swallowed, so the text built up to that
			// point is returned and logging never throws from here.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" AssociationId: '{0}',", AssociationId);
				sb.AppendFormatSafe(" SubObjectID: '{0}',", SubObjectID);
				sb.AppendFormatSafe(" Identity: '{0}'", Identity);
				sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", RemappedAssociationIds.Log());
			}
			catch
			{
			}

			return sb.ToString();
		}

		internal AssociationDeleteArgs CloneWithChangedAid( AssociationId aid)
		{
			return new AssociationDeleteArgs(this, aid);
		}
	}
}
