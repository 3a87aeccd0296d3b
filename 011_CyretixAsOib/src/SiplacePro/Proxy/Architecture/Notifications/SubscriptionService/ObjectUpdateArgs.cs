/*
 * Signals a change to an object as a whole, keeping only its object type and an identity beyond
 * the base UpdateEventArgs state. Two internal constructors differ only in which remapped list
 * they forward to the base: one forwards association ids, the other property ids. The list that is
 * not forwarded is passed as null. Equality and hashing add ObjectType and Identity to the base
 * comparison.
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

	public class ObjectUpdateArgs : UpdateEventArgs, IEquatable<ObjectUpdateArgs>
	{
		public readonly ObjectType ObjectType;
		public readonly Identity Identity;

		/// <summary>
		/// Remapped association ids go in the base's third slot, and null goes in the property id
		/// slot.
		/// </summary>
		internal ObjectUpdateArgs( 
			ObjectType ot, 
			Session session, 
			List< AssociationId> remappedAIDs,
			bool bLocalUpdate, 
			Identity identity, 
			int transactionNumber)
			: base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
		{
			ObjectType = ot;
			Identity = identity;
		}

		/// <summary>
		/// Remapped property ids go in the base's second slot, and null goes in the association id
		/// slot. Calling either constructor with a bare null for the list is ambiguous at compile
		/// time, so the caller must type the null.
		/// </summary>
		internal ObjectUpdateArgs( 
			ObjectType ot, 
			Session session,
			List< PropertyId> remappedPIDs,
			bool bLocalUpdate, 
			Identity identity, 
			int transactionNumber)
			: base(session, remappedPIDs, null, bLocalUpdate, false, transactionNumber)
		{
			ObjectType = ot;
			Identity = identity;
		}

		public bool Equals(ObjectUpdateArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Matches when base state, ObjectType and Identity agree, with two null identities
			// counting as equal.
			return base.Equals(other) 
				&& object.Equals(other.ObjectType, ObjectType)
				&& object.Equals(other.Identity, Identity);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as ObjectUpdateArgs);
		}

		public override int GetHashCode()
		{
			// ObjectType.GetHashCode is called without a null check, while Identity falls back to
			// 0 when null.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ ObjectType.GetHashCode();
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			return hashCode;
		}

		public static bool operator == (ObjectUpdateArgs left, ObjectUpdateArgs right)
		{
			// Static object.Equals treats two nulls as equal and one null as unequal, then defers
			// to the virtual Equals.
			return Equals(left, right);
		}

		public static bool operator != (ObjectUpdateArgs left, ObjectUpdateArgs right)
		{
			return Equals(left, right) == false;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Any formatting exception is swallowed, and the string built so far is returned.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" Identity: '{0}'", Identity);
			}
			catch
			{
			}

			return sb.ToString();
		}
	}
}
