using System;
using System.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// An abstract class that defines common characteristics of all instantiable Proxy Objects.
    /// Inherits from MarshalByRefObject to enable efficient passing by reference for local-only classes.
    /// </summary>
    [Serializable]
    public abstract class PersistBase : MarshalByRefObject, IEquatable<PersistBase>, IComparable<PersistBase>, IComparable
    {
        #region === Private members ===

        private int _parentOID;
        private Contracts.Data.ObjectType _objectTypeBase = Contracts.Data.ObjectType.None;
        private int _version;
        /// <summary>
        /// -1 marks an instance that has never been loaded. LoadData uses it to report the first
        /// load, and no loaded copy can set it back to -1.
        /// </summary>
        private int _oid = -1;

        #endregion === Private members ===

        #region === Constructors ===

        /// <summary>
        /// Instances start unloaded. Identity, version and parent are only filled in through
        /// LoadData.
        /// </summary>
        protected PersistBase()
        {
        }

        #endregion === Constructors ===

        #region === CM identifier constants ===

        /// <summary>
        /// The CM ident.
        /// </summary>
        /// <remarks>DataClient ident => Name of the Class using the service.</remarks>
        internal const string CmIdent = "ConfigurationManagerProxy";

        #endregion

        #region === Abstract members ===

        public abstract string Path { get; }

        internal abstract void Undo(NotificationBaseArgs args);

        #endregion === Abstract members ===

        #region === Public and internal properties ===

        /// <summary>
        /// Provides non-recursive read operation to the parent <see cref="PersistBase"/>
        /// </summary>
        /// <value>
        /// The parent of the Business Object.
        /// </value>
        public PersistBase Parent
        {
            get
            {
                // A ParentOID of 0 means there is no parent. The parent is looked up in the
                // session cache on every read and is never held as a reference.
                if (_parentOID != 0)
                {
                    PersistBase pb = Session.CurrentSession.ObjectCache.GetPersistBase(_parentOID, false);

                    return pb;
                }

                // No parent found
                return null;
            }
        }

        public int OID
        {
            get
            {
                return _oid;
            }
        }

        public Contracts.Data.ObjectType ObjectTypeBase
        {
            get
            {
                return _objectTypeBase;
            }
        }

        internal int Version
        {
            get
            {
                return _version;
            }
        }

        public int ParentOID
        {
            get { return _parentOID; }
            internal set { _parentOID = value; }
        }

        #endregion

        #region === Internal methods ===

        // Loads the member variables from another instance of the same type.
        internal bool LoadData(Contracts.Data.PersistBase copy)
        {
            // This must be read before _oid is overwritten. It is true only on the first load,
            // even if that copy carried no ID.
            bool objectStateGlobal = (_oid == -1);

            // A missing ID becomes 0 rather than -1, so a later reload still counts as "already
            // loaded". A missing version becomes -1.
            _oid = copy.ID ?? 0;
            _version = copy.Version ?? -1;

            _parentOID = copy.ParentOID; // has to be set first, so that Parent is correct...

            _objectTypeBase = copy.ObjectTypeBase;

            // ... in case parent is part of the return, but has not been loaded (then parentOID wouldn't be set)
            if (_parentOID == 0 && copy.Parent != null && copy.Parent.ID != null)
                _parentOID = copy.Parent.ID.Value;

            return objectStateGlobal;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Same instance
            if (ReferenceEquals(this, obj))
                return true;

            return Equals(obj as PersistBase);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes OID, ParentOID and type but not Version, so two objects that are equal always
            // hash alike. For example, OID 5 and parent 2 give (5*397)^2 = 1987 before the type is
            // mixed in. The hash changes when LoadData changes these fields, so do not reload an
            // object while it is a key in a hash set.
            int hash = _oid.GetHashCode();
            hash = (hash * 397) ^ _parentOID.GetHashCode();
            hash = (hash * 397) ^ _objectTypeBase.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left hand side.</param>
        /// <param name="right">The right hand side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        /// <remarks>See http://msdn.microsoft.com/en-us/library/08bb1kek.aspx for a discussion of some of the options avaliable here.</remarks>
        public static bool operator ==(PersistBase left, PersistBase right)
        {
            // This calls the static object.Equals, which handles nulls and then the override.
            // Using == here would recurse.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left hand side.</param>
        /// <param name="right">The right hand side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(PersistBase left, PersistBase right)
        {
            return !Equals(left, right);
        }

        internal void SetVersionFromUndo(int newVersion)
        {
            // Sets the version unconditionally, so undo can lower it again.
            _version = newVersion;
        }

        internal void SetVersion(int newVersion)
        {
            // Versions only move up. With Version 7, SetVersion(5) leaves 7 in place.
            if (newVersion > Version)
                _version = newVersion;
        }

        #endregion

        #region IEquatable, IComparable, IComparable<T>

        /// <summary>
        /// Provides a sorting and comparison method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            PersistBase other = obj as PersistBase;
            if (other != null)
                return CompareTo(other);
            // Null and objects that are not PersistBase compare as -1.
            return -1;
        }

        /// <summary>
        /// Provides a sorting and comparison method.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(PersistBase other)
        {
            if (ReferenceEquals(other, null)) return -1;

            if (ReferenceEquals(this, other)) return 0;

            // return whether oids/versions are greater or lower than those of the one to compare with
            int result = OID.CompareTo(other.OID);
            if (result == 0)
            {
                result = _parentOID.CompareTo(other._parentOID);
                if (result == 0)
                {
                    result = Version.CompareTo(other.Version);

                    if (result == 0) result = _objectTypeBase.CompareTo(other._objectTypeBase);
                }
            }
            return result;
        }

        public bool Equals(PersistBase other)
        {
            // ReferenceEquals is used so the overloaded == is not called from inside equality.
            if (ReferenceEquals(other, null)) return false;

            if (ReferenceEquals(this, other)) return true;

            return Equals(other.OID, OID) && Equals(other._parentOID, _parentOID) && Equals(other.Version, Version) &&
                   Equals(other._objectTypeBase, _objectTypeBase);
        }

        #endregion

        #region Diagnostics routines

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Diagnostics never throw. A failure returns whatever was appended so far.
            try
            {
                sb.AppendFormatSafe("ObjectTypeBase: {0}, ", ObjectTypeBase);
                sb.AppendFormatSafe("OID: {0}, ", OID);
                sb.AppendFormatSafe("Version: {0}, ", Version);
                sb.AppendFormatSafe("ParentOID: {0}, ", ParentOID);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

}
