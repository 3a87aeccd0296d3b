/*
 * Carries a single property change to subscribers: the property id, its new value, the OID of the
 * owning sub-object, the object type and an identity. The base UpdateEventArgs holds the remapped
 * property ids with the session, local-update flag and transaction number. CloneWithChangedPid,
 * which is public unlike the association clones, copies the event under another property id. It
 * moves that id out of the remapped list and the original id into it. Equality and hashing combine
 * base state with OID, PropertyId, Value and Identity.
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

	public class PropertyUpdateArgs : UpdateEventArgs, IEquatable<PropertyUpdateArgs>
	{
		public readonly PropertyId PropertyId;

		public readonly object Value;

		public readonly int OID;

		public readonly ObjectType ObjectType;

		public readonly Identity Identity;

		/// <summary>
		/// Copy constructor used by CloneWithChangedPid. Value, OID and ObjectType are copied
		/// unchanged. Example: cloning a change to property P with pid Q reports Q and lists P
		/// among the remapped ids, while the first Q entry, if any, is removed.
		/// </summary>
		private PropertyUpdateArgs( PropertyUpdateArgs args, PropertyId pid)
			: base(args)
		{
			PropertyId = pid;
			OID = args.OID;
			Value = args.Value;
			ObjectType = args.ObjectType;

			RemappedPropertyIds.Remove( pid);
			RemappedPropertyIds.Add( args.PropertyId);

			Identity = args.Identity;
		}

		/// <summary>
		/// nSubObjectId is stored as OID. The remapped property ids go to the base, with null in
		/// the association id slot.
		/// </summary>
		internal PropertyUpdateArgs(
			ObjectType ot,
			PropertyId pid,
			object objValue,
			int nSubObjectId,
			Session session,
			List< PropertyId> remappedPiDs,
			bool bLocalUpdate,
			Identity identity,
			int transactionNumber)
			: base(session, remappedPiDs, null, bLocalUpdate, false, transactionNumber)
		{
			ObjectType = ot;
			PropertyId = pid;
			Value = objValue;
			OID = nSubObjectId;
			Identity = identity;
		}

		/// <summary>
		/// Only PropertyId and the remapped property list differ from this event, since the copy
		/// constructor carries everything else across.
		/// </summary>
		public PropertyUpdateArgs CloneWithChangedPid( PropertyId pid)
		{
			return new PropertyUpdateArgs( this, pid);
		}

		public bool Equals(PropertyUpdateArgs other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Value is compared with object.Equals, so boxed numbers match by value, while
			// reference types such as arrays match only if their own Equals says so. ObjectType is
			// not compared.
			return base.Equals(other)
				   && other.OID == OID
				   && object.Equals(other.PropertyId, PropertyId)
				   && object.Equals(other.Value, Value)
				   && object.Equals(other.Identity, Identity);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			return Equals(obj as PropertyUpdateArgs);
		}

		public override int GetHashCode()
		{
			// A null Value or Identity contributes 0. With a base hash of 1 and OID 2, the first
			// step gives 397 ^ 2 = 399.
			var hashCode = base.GetHashCode();
			hashCode = (hashCode * 397) ^ OID;
			hashCode = (hashCode * 397) ^ PropertyId.GetHashCode();
			hashCode = (hashCode * 397) ^ (Value != null ? Value.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (Identity != null ? Identity.GetHashCode() : 0);
			return hashCode;
		}

		public static bool operator == (PropertyUpdateArgs left, PropertyUpdateArgs right)
		{
			// Static object.Equals handles null operands and then calls the virtual Equals.
			return Equals(left, right);
		}

		public static bool operator != (PropertyUpdateArgs left, PropertyUpdateArgs right)
		{
			return Equals(left, right) == false;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// The catch swallows exceptions from formatting, including a Value whose ToString
			// throws, and returns the text collected so far.
			try
			{
				sb.AppendFormatSafe("ObjectType: '{0}',", ObjectType);
				sb.AppendFormatSafe(" PropertyId: '{0}',", PropertyId);
				sb.AppendFormatSafe(" OID: '{0}',", OID);
				sb.AppendFormatSafe(" Value: '{0}',", Value);
				sb.AppendFormatSafe(" Identity: '{0}'", Identity);
				sb.AppendFormatSafe(" RemappedPropertyIds: '{0}'", RemappedPropertyIds.Log());
			}
			catch
			{
			}

			return sb.ToString();
		}
	}
}
