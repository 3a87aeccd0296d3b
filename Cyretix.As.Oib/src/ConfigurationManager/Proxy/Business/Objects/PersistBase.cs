/*
 * Base for proxy-side persisted objects. It holds the database key (OID), the parent key, a change
 * Version and the object type, and defines ordering, equality and hashing over these fields.
 * LoadData copies the fields from a data contract and reports whether this was the first load, so
 * derived classes can do one-time setup. SetVersion only raises Version as server calls return,
 * while SetVersionFromUndo can set it back. Derived classes implement Undo to reverse a recorded
 * change.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
	[Serializable]
	public abstract class PersistBase : MarshalByRefObject, IEquatable<PersistBase>, IComparable<PersistBase>, IComparable
	{
		#region Construction and Initialization

		/// <summary>
		///     Constructor for serialization.
		/// </summary>
		protected PersistBase()
		{
		}

		#endregion

		#region Constants

		/// <summary>
		/// Passed as the first argument to the EndpointCache channel and call helpers used by
		/// derived classes.
		/// </summary>
		internal const string CmIdent = "ConfigurationManagerProxy";

		#endregion

		#region Properties

		/// <summary>
		///     To be implemented by derived classes.
		///     Is used for opening the proper window.
		/// </summary>
		public abstract string Path { get; }

		/// <summary>
		///     The prime key of this instance.
		///     Is mapped to  <see cref="IIsa95Base.OID" />  of the database.
		/// </summary>
		public int OID { get; private set; } = -1;

		private int _parentOID;

		/// <summary>
		///     Parent <see cref="PersistBase.OID" />.
		/// </summary>
		public PersistBase Parent
		{
			// Looked up in the current session's object cache on each read rather than stored as a
			// reference; a parent OID of 0 gives null.
			get { return 0 != _parentOID ? Session.CurrentSession.ObjectCache.GetPersistBase(_parentOID, false) : null; }
		}

		/// <summary>
		///     Type of this instance, is not based on the Type but this property due to performance reasons.
		/// </summary>
		public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType ObjectTypeBase { get; private set; }

		public int ParentOID
		{
			get { return _parentOID; }
			internal set { _parentOID = value; }
		}

		/// <summary>
		///     Shows the state of an instance according to changes in the database.
		/// </summary>
		internal int Version { get; private set; }

		#endregion

		#region Methods

		#region Interface implementations

		/// <summary>
		/// Anything that is not a PersistBase, null included, yields -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			var persistBase = obj as PersistBase;
			if (null != persistBase) return CompareTo(persistBase);
			return -1;
		}

		/// <summary>
		/// Orders by OID, then parent OID, then Version, then object type. For example, OIDs 4 and
		/// 7 give a negative result whatever the other fields hold. A null other sorts this
		/// instance first.
		/// </summary>
		public int CompareTo(PersistBase other)
		{
			if (null == other) return -1;
			if (ReferenceEquals(this, other)) return 0;
			var result = OID.CompareTo(other.OID);
			if (0 != result) return result;

			result = _parentOID.CompareTo(other._parentOID);
			if (0 != result) return result;

			result = Version.CompareTo(other.Version);
			if (0 != result) return result;

			result = ObjectTypeBase.CompareTo(other.ObjectTypeBase);

			return result;
		}

		public override bool Equals(object obj)
		{
			if (null == obj) return false;
			if (ReferenceEquals(this, obj)) return true;
			return Equals(obj as PersistBase);
		}

		/// <summary>
		/// All four fields must match, Version included, so the same OID loaded at two versions is
		/// not equal.
		/// </summary>
		public bool Equals(PersistBase other)
		{
			if (null == other) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(other.OID, OID) &&
				Equals(other._parentOID, _parentOID) && Equals(other.Version, Version) &&
				Equals(other.ObjectTypeBase, ObjectTypeBase);
		}

		/// <summary>
		/// Version is left out of the hash. Instances that are Equals still hash alike, and
		/// different versions of one object share a bucket.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = OID.GetHashCode();
				hashCode = (hashCode * 397) ^ _parentOID.GetHashCode();
				hashCode = (hashCode * 397) ^ ObjectTypeBase.GetHashCode();
				return hashCode;
			}
		}

		/// <summary>
		/// Delegates to object.Equals, which returns true for two nulls and false for one null
		/// before it calls the virtual Equals.
		/// </summary>
		public static bool operator ==(PersistBase left, PersistBase right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(PersistBase left, PersistBase right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// A failure while formatting is swallowed, and whatever was appended so far is returned.
		/// </summary>
		public override string ToString()
		{
			var result = new StringBuilder();
			try
			{
				result.AppendFormatSafe("ObjectTypeBase: {0}, ", ObjectTypeBase);
				result.AppendFormatSafe("OID: {0}, ", OID);
				result.AppendFormatSafe("Version: {0}, ", Version);
				result.AppendFormatSafe("ParentOID: {0}, ", ParentOID);
			}
			catch
			{
				// ignored
			}
			return result.ToString();
		}

		/// <summary>
		/// Returns true only while OID still holds its initial -1, that is, on the first load. A
		/// missing ID becomes 0 and a missing Version becomes -1. When ParentOID is 0, the parent
		/// key is taken from copy.Parent if it has an ID.
		/// </summary>
		internal bool LoadData(Contracts.Data.PersistBase copy)
		{
			var created = -1 == OID;
			OID = copy.ID ?? 0;
			Version = copy.Version ?? -1;
			_parentOID = copy.ParentOID;
			ObjectTypeBase = copy.ObjectTypeBase;
			if (0 == _parentOID && null != copy.Parent && null != copy.Parent.ID)
				_parentOID = copy.Parent.ID.Value;
			return created;
		}

		/// <summary>
		/// Keeps Version from going backwards: setting 5 and then 3 leaves it at 5.
		/// </summary>
		internal void SetVersion(int newVersion)
		{
			if (newVersion > Version)
				Version = newVersion;
		}

		/// <summary>
		/// Unlike SetVersion, this may lower Version, restoring the value recorded before an undone
		/// change.
		/// </summary>
		internal void SetVersionFromUndo(int newVersion)
		{
			Version = newVersion;
		}

		#endregion

		#region Interface implementations to be overwritten

		internal abstract void Undo(NotificationBaseArgs args);

		#endregion

		#endregion
	}
}
