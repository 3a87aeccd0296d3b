/*
 * Holds the identity shared by the proxy business objects: an object ID, a parent object ID, a
 * version and an object type, all filled from a data-contract copy through LoadData. Derived
 * proxies such as ProductionLine call LoadData from their own loaders and use its result to decide
 * whether to wire up their collections. They raise the version through SetVersion after each
 * service call, and their undo handlers restore it through SetVersionFromUndo. Equality, hashing
 * and ordering are all built from the identity fields, and Parent is resolved on demand through
 * the session's object cache.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects {
  [Serializable]
  public abstract class PersistBase : System.MarshalByRefObject, IEquatable<PersistBase>, IComparable<PersistBase>, IComparable {
    /// <summary>
    /// Passed as the first argument to every EndpointCache call in the derived proxies, such as
    /// ProductionLine's channel calls.
    /// </summary>
    internal const string CmIdent = "ConfigurationManagerProxy";
    /// <summary>
    /// The value -1 marks an instance that has never been loaded, and LoadData reports "new" only
    /// in that state.
    /// </summary>
    private int _oid = -1;
    private ObjectType _objectTypeBase;
    private int _parentOID;
    private int _version;

    public abstract string Path { get; }

    internal abstract void Undo(NotificationBaseArgs args);

    public PersistBase Parent {
      get {
        // A parent ID of 0 means there is no parent; otherwise the parent is looked up in the
        // current session's cache instead of being held as a reference.
        if (0 != _parentOID)
          return Session.CurrentSession.ObjectCache.GetPersistBase(_parentOID, false);
        return null;
      }
    }

    public int OID {
      get { return (_oid); }
    }

    public ObjectType ObjectTypeBase {
      get { return (_objectTypeBase); }
    }

    internal int Version {
      get { return (_version); }
    }

    public int ParentOID {
      get { return (_parentOID); }
      internal set { _parentOID = value; }
    }

    /// <returns>true if this is a new object, i.e. it did not exist before LoadData was called.</returns>
    internal bool LoadData(Contracts.Data.PersistBase copy) {
      bool isNew = -1 == _oid;
      // A missing ID becomes 0 and a missing version becomes -1, so a second load of such an
      // object is no longer reported as new.
      _oid = copy.ID ?? 0;
      _version = copy.Version ?? -1;
      _parentOID = copy.ParentOID;
      _objectTypeBase = copy.ObjectTypeBase;
      // This falls back to the nested parent's ID only when the flat ParentOID is 0.
      if (_parentOID == 0 && copy.Parent != null && copy.Parent.ID != null)
        _parentOID = copy.Parent.ID.Value;
      return (isNew);
    }

    public override bool Equals(object obj) {
      if (null == obj)
        return (false);
      if (ReferenceEquals(this, obj))
        return (true);
      return (Equals(obj as PersistBase));
    }

    public override int GetHashCode() {
      unchecked {
        // Version is left out of the hash, which keeps it consistent because objects that are
        // equal also match on the three hashed fields.
        return ((((_oid.GetHashCode() * 397) ^ _parentOID.GetHashCode()) * 397) ^ _objectTypeBase.GetHashCode());
      }
    }

    public static bool operator ==(PersistBase left, PersistBase right) {
      // The static object.Equals returns true when both sides are null and false when only one is,
      // and otherwise calls the instance Equals.
      return Equals(left, right);
    }

    public static bool operator !=(PersistBase left, PersistBase right) {
      return !Equals(left, right);
    }

    internal void SetVersionFromUndo(int newVersion) {
      // Unlike SetVersion, this may lower the version; for example, with the version at 5, undoing
      // to 3 sets it to 3.
      _version = newVersion;
    }

    internal void SetVersion(int newVersion) {
      // This only moves forward: with the version at 5, SetVersion(3) leaves it at 5 and
      // SetVersion(7) sets it to 7.
      if (newVersion>Version)
      _version = newVersion;
    }

    #region Operator Overrides

    #region IComparable implementation
    public int CompareTo(object obj)
    {
      PersistBase other = obj as PersistBase;
      if (other != null)
        return (CompareTo(other));
      // Null or a non-PersistBase argument always sorts as -1.
      return (-1);
    }
    #endregion

    #region IComparable<PersistBase> implementation
    public int CompareTo(PersistBase other)
    {
      if (other == (PersistBase)null)
        return (-1);
      if ((object)this == (object)other)
        return (0);

      // The order is OID first, then parent OID, then version, then object type; each later key
      // breaks ties only.
      int result = OID.CompareTo(other.OID);
      if (0 == result)
      {
        result = _parentOID.CompareTo(other._parentOID);
        if (0 == result)
        {
          result = Version.CompareTo(other.Version);
          if (0 == result)
            result = _objectTypeBase.CompareTo(other._objectTypeBase);
        }
      }

      return (result);
    }
    #endregion

    #region IEquatable<PersistBase> implementation
    public bool Equals(PersistBase other)
    {

      if (null == other)
        return (false);
      if ((object)this == (object)other)
        return (true);

      return (Equals(other.OID, OID) && Equals(other._parentOID, _parentOID) && Equals(other.Version, Version) &&
              Equals(other._objectTypeBase, _objectTypeBase));
    }
    #endregion
    #endregion

    #region ToString() override
    /// Output some key information about this instance for debugging purposes.
    /// </summary>
    /// <returns>A string with key instance information.</returns>
    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      try {
        builder.AppendFormatSafe("ObjectTypeBase: {0}, ", ObjectTypeBase);
        builder.AppendFormatSafe("OID: {0}, ", OID);
        builder.AppendFormatSafe("Version: {0}, ", Version);
        builder.AppendFormatSafe("ParentOID: {0}, ", ParentOID);
      }
      catch {
      }
      return builder.ToString();
    }
    #endregion
  }
}
