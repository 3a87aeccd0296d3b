/*
 * Event-argument types that carry change notifications for association deletes and updates, moves,
 * whole-object updates, property value changes and swaps, each built on UpdateEventArgs with the
 * session, a remapped id list, the local-update flag and the transaction number passed to the base
 * constructor. All constructors are internal or private, so instances are created inside this
 * assembly and reach subscribers through public fields. Each numeric element id is stored twice: a
 * long field with the full value and an obsolete int field filled by a narrowing cast for older
 * callers. The delete, update and property types can clone themselves onto another id, swapping
 * that id into the remapped list. Equality, hashing and the == operators compare the base state
 * plus a per-type subset of fields, and ToString swallows any exception thrown while building its
 * log text.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
  using System;

  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;

  /// <summary>
  /// Notification for an element removed from an association; besides the ids it carries the
  /// deleted IObject exactly as the creator passed it in.
  /// </summary>
  public class AssociationDeleteArgs : UpdateEventArgs, IEquatable<AssociationDeleteArgs>
  {
    public readonly AssociationId AssociationId;

    public readonly Identity Identity;

    public readonly ObjectType ObjectType;

    /// <summary>
    /// Filled by an (int) cast of the constructor's long id, so it only matches SubObjectID_Long
    /// when the id fits in an int; callers needing the full id read SubObjectID_Long.
    /// </summary>
    [Obsolete("Please use the new SubObjectID_Long property instead.")]
    public readonly int SubObjectID;

    public readonly long SubObjectID_Long;

    /// <summary>
    /// Takes no part in Equals or GetHashCode, so two delete args that differ only in this object
    /// compare equal.
    /// </summary>
    public readonly IObject DeletedObject;

    /// <summary>
    /// Copy constructor behind CloneWithChangedAid: base(args) takes over the base state, aid
    /// becomes AssociationId, and in RemappedAssociationIds aid is removed while the original
    /// AssociationId is added. Example: args raised for A whose remapped list holds B and C, cloned
    /// with B, carry AssociationId B and a list holding C and A.
    /// </summary>
    private AssociationDeleteArgs(AssociationDeleteArgs args, AssociationId aid) : base(args)
    {
      this.AssociationId = aid;
      #pragma warning disable 612,618
      this.SubObjectID   = args.SubObjectID;
      #pragma warning restore 612,618
      this.SubObjectID_Long = args.SubObjectID_Long;
      this.ObjectType       = args.ObjectType;
      // Remove runs before Add, so when aid equals the original id the list still ends up
      // containing that id once more rather than losing it.
      this.RemappedAssociationIds.Remove(aid);
      this.RemappedAssociationIds.Add(args.AssociationId);
      this.Identity      = args.Identity;
      this.DeletedObject = args.DeletedObject;
    }

    /// <summary>
    /// Passes null for the property-id list and the given association ids as the remapped list;
    /// nSubObjectId fills both the long field and, through the cast below, the obsolete int.
    /// </summary>
    internal AssociationDeleteArgs(AssociationId aid, long nSubObjectId, ObjectType ot, Session session, System.Collections.Generic.List<AssociationId> remappedAiDs, bool bLocalUpdate, Identity identity, int transactionNumber, IObject deletedObject)
      : base(session, null, remappedAiDs, bLocalUpdate, false, transactionNumber)
    {
      this.AssociationId    = aid;
      #pragma warning disable 612,618
      this.SubObjectID      = (int) nSubObjectId;
      #pragma warning restore 612,618
      this.SubObjectID_Long = nSubObjectId;
      this.ObjectType       = ot;
      this.Identity         = identity;
      this.DeletedObject    = deletedObject;
    }

    /// <summary>
    /// Compares base state, Identity, AssociationId and SubObjectID_Long; ObjectType and
    /// DeletedObject take no part. Identity goes through static object.Equals, so two null
    /// identities count as equal.
    /// </summary>
    public bool Equals(AssociationDeleteArgs other)
    {
      if (ReferenceEquals(null, other))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return base.Equals(other) && Equals(other.Identity, this.Identity) && Equals(other.AssociationId, this.AssociationId) && other.SubObjectID_Long == this.SubObjectID_Long;
    }

    /// <summary>
    /// A null, or an object of another type, makes the as-cast yield null, and the typed Equals
    /// then returns false.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      return this.Equals(obj as AssociationDeleteArgs);
    }

    /// <summary>
    /// Mixes exactly the fields Equals compares, multiplying by 397 and xoring each one in, which
    /// keeps equal args on equal hashes; unchecked lets the multiplication wrap even in a checked
    /// build, and a null Identity contributes 0.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = (result * 397) ^ (this.Identity != null ? this.Identity.GetHashCode() : 0);
        result = (result * 397) ^ (this.AssociationId.GetHashCode());
        result = (result * 397) ^ (this.SubObjectID_Long.GetHashCode());
        return result;
      }
    }

    /// <summary>
    /// Static object.Equals gives true for two nulls, false when only one side is null, and
    /// otherwise calls the virtual Equals above.
    /// </summary>
    public static bool operator ==(AssociationDeleteArgs left, AssociationDeleteArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(AssociationDeleteArgs left, AssociationDeleteArgs right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Builds a one-line log description; if any append throws, the exception is swallowed and the
    /// text built so far is returned.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" AssociationId: '{0}',", this.AssociationId);
        sb.AppendFormatSafe(" SubObjectID_Long: '{0}',", this.SubObjectID_Long);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
        sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", this.RemappedAssociationIds.Log());
      }
      catch
      {
      }

      return sb.ToString();
    }

    /// <summary>
    /// Returns a new args object aimed at aid; the private constructor above describes how the
    /// remapped list changes.
    /// </summary>
    internal AssociationDeleteArgs CloneWithChangedAid(AssociationId aid)
    {
      return new AssociationDeleteArgs(this, aid);
    }
  }

  /// <summary>
  /// Counterpart of the delete args for a changed association element: the element id lives in
  /// OID_Long and no object is attached.
  /// </summary>
  public class AssociationUpdateArgs : UpdateEventArgs, IEquatable<AssociationUpdateArgs>
  {
    public readonly AssociationId AssociationId;

    [Obsolete("Please use the new OID_Long property instead.")]
    public readonly int OID;

    public readonly long OID_Long;

    public readonly ObjectType ObjectType;

    public readonly Identity Identity;

    /// <summary>
    /// Same base call as the delete args: null property ids, the given association ids, and the id
    /// stored both as long and as a narrowed int.
    /// </summary>
    internal AssociationUpdateArgs(AssociationId aid, long nSubObjectId, ObjectType ot, Session session, System.Collections.Generic.List<AssociationId> remappedAiDs, bool bLocalUpdate, Identity identity, int transactionNumber) : base(session, null, remappedAiDs, bLocalUpdate, false, transactionNumber)
    {
      this.AssociationId = aid;
      #pragma warning disable 612,618
      this.OID    = (int) nSubObjectId;
      #pragma warning restore 612,618
      this.OID_Long = nSubObjectId;
      this.ObjectType = ot;
      this.Identity = identity;
    }

    /// <summary>
    /// Same retargeting as the delete clone: aid becomes AssociationId and trades places with the
    /// original id in RemappedAssociationIds.
    /// </summary>
    private AssociationUpdateArgs(AssociationUpdateArgs args, AssociationId aid) : base(args)
    {
      this.AssociationId = aid;
      #pragma warning disable 612,618
      this.OID           = args.OID;
      #pragma warning restore 612,618
      this.OID_Long = args.OID_Long;
      this.ObjectType    = args.ObjectType;
      this.RemappedAssociationIds.Remove(aid);
      this.RemappedAssociationIds.Add(args.AssociationId);
      this.Identity      = args.Identity;
    }

    /// <summary>
    /// Compares base state, Identity, AssociationId and OID_Long; ObjectType is not compared.
    /// </summary>
    public bool Equals(AssociationUpdateArgs other)
    {
      if ( ReferenceEquals(null, other)  )
        return false;
      if ( ReferenceEquals(this, other) )
        return true;

      return base.Equals(other) && Equals(other.Identity, this.Identity) && Equals(other.AssociationId, this.AssociationId) && other.OID_Long == this.OID_Long;
    }

    public override bool Equals(object obj)
    {
      if ( ReferenceEquals(null, obj) )
        return false;
      if ( ReferenceEquals(this, obj) )
        return true;

      return this.Equals(obj as AssociationUpdateArgs);
    }

    /// <summary>
    /// Hashes the same four inputs that Equals compares, with a null Identity adding 0.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = (result * 397) ^ (this.Identity != null ? this.Identity.GetHashCode() : 0);
        result = (result * 397) ^ (this.AssociationId.GetHashCode());
        result = (result * 397) ^ (this.OID_Long.GetHashCode());
        return result;
      }
    }

    public static bool operator ==(AssociationUpdateArgs left, AssociationUpdateArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(AssociationUpdateArgs left, AssociationUpdateArgs right)
    {
      return !Equals(left, right);
    }

    internal AssociationUpdateArgs CloneWithChangedAid(AssociationId aid)
    {
      return new AssociationUpdateArgs(this, aid);
    }

    /// <summary>
    /// Exceptions from the appends are swallowed and the partial text is returned.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" AssociationId: '{0}',", this.AssociationId);
        sb.AppendFormatSafe(" OID_Long: '{0}',", this.OID_Long);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
        sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", this.RemappedAssociationIds.Log());
      }
      catch
      {
      }

      return sb.ToString();
    }
  }

  /// <summary>
  /// Notification of a move, carrying the element id, KeyTo, the object type, the association id
  /// and Identity.
  /// </summary>
  public class MoveUpdateArgs : UpdateEventArgs, System.IEquatable<MoveUpdateArgs>
  {
    public readonly Identity Identity;

    public readonly int KeyTo;

    public readonly ObjectType ObjectType;

    [Obsolete("Please use the new OID_Long property instead.")]
    public readonly int OID;

    public readonly long OID_Long;

    /// <summary>
    /// Unlike the other fields these two are writable; the constructor gives both the same aid, but
    /// a later assignment to one leaves the other unchanged.
    /// </summary>
    public AssociationId AssociationId;

    [Obsolete("This property has been renamed to AssociationId. Please update your code to refer to that property.")]
    public AssociationId AID;

    /// <summary>
    /// Both AssociationId and the obsolete AID receive aid, each assignment to an obsolete member
    /// wrapped in its own warning suppression.
    /// </summary>
    internal MoveUpdateArgs(AssociationId aid, long nSubObjectId, int nKeyTo, ObjectType ot, Session session, System.Collections.Generic.List<AssociationId> remappedAIDs, bool bLocalUpdate, Identity identity, int transactionNumber) : base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
    {
      this.ObjectType = ot;
      #pragma warning disable 612,618
      this.OID        = (int) nSubObjectId;
      #pragma warning restore 612,618
      this.OID_Long = nSubObjectId;
      this.KeyTo = nKeyTo;
      this.AssociationId = aid;
      #pragma warning disable 612,618
      this.AID = aid;
      #pragma warning restore 612,618
      this.Identity  = identity;
    }

    /// <summary>
    /// Compares base state, KeyTo, OID_Long, ObjectType and Identity; AssociationId and AID are
    /// left out, so moves whose other fields match compare equal even on different associations.
    /// </summary>
    public bool Equals(MoveUpdateArgs other)
    {
      if ( ReferenceEquals(null, other) )
        return false;
      if ( ReferenceEquals(this, other) )
        return true;

      return base.Equals(other) && other.KeyTo == this.KeyTo && other.OID_Long == this.OID_Long && Equals(other.ObjectType, this.ObjectType) && Equals(other.Identity, this.Identity);
    }

    public override bool Equals(object obj)
    {
      if ( ReferenceEquals(null, obj) )
        return false;
      if ( ReferenceEquals(this, obj) )
        return true;

      return this.Equals(obj as MoveUpdateArgs);
    }

    /// <summary>
    /// KeyTo is already an int and is xored in directly; the other inputs follow the same order as
    /// Equals.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = ( result * 397 ) ^ this.KeyTo;
        result = ( result * 397 ) ^ this.OID_Long.GetHashCode();
        result = ( result * 397 ) ^ this.ObjectType.GetHashCode();
        result = ( result * 397 ) ^ ( this.Identity != null ? this.Identity.GetHashCode() : 0 );

        return result;
      }
    }

    public static bool operator ==(MoveUpdateArgs left, MoveUpdateArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(MoveUpdateArgs left, MoveUpdateArgs right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Writes KeyTo alongside the ids; exceptions from the appends are swallowed.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" AssociationId: '{0}',", this.AssociationId);
        sb.AppendFormatSafe(" OID_Long: '{0}',", this.OID_Long);
        sb.AppendFormatSafe(" KeyTo: '{0}',", this.KeyTo);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
        sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", this.RemappedAssociationIds.Log());
      }
      catch
      {
      }
      return sb.ToString();
    }
  }
  /// <summary>
  /// Notification of a change to a whole object, identified by ObjectType and Identity, with either
  /// a remapped association-id list or a remapped property-id list, the other being null.
  /// </summary>
  public class ObjectUpdateArgs : UpdateEventArgs, IEquatable<ObjectUpdateArgs>
  {
    public readonly ObjectType ObjectType;

    public readonly Identity Identity;

    /// <summary>
    /// Association-id overload: the property-id slot of the base gets null. A caller passing a
    /// literal null list cannot choose between this and the next overload and must cast the
    /// argument.
    /// </summary>
    internal ObjectUpdateArgs(ObjectType ot, Session session, System.Collections.Generic.List<AssociationId> remappedAIDs, bool bLocalUpdate, Identity identity, int transactionNumber) : base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
    {
      this.ObjectType   = ot;
      this.Identity = identity;
    }

    /// <summary>
    /// Property-id overload: the list fills the base's property-id slot and the association-id slot
    /// gets null.
    /// </summary>
    internal ObjectUpdateArgs(ObjectType ot, Session session, System.Collections.Generic.List<PropertyId> remappedPIDs, bool bLocalUpdate, Identity identity, int transactionNumber) : base(session, remappedPIDs, null, bLocalUpdate, false, transactionNumber)
    {
      this.ObjectType   = ot;
      this.Identity = identity;
    }

    /// <summary>
    /// Compares base state, ObjectType and Identity, both through static object.Equals.
    /// </summary>
    public bool Equals(ObjectUpdateArgs other)
    {
      if ( ReferenceEquals(null, other) )
      {
        return false;
      }

      if ( ReferenceEquals(this, other) )
      {
        return true;
      }

      return base.Equals(other) && Equals(other.ObjectType, this.ObjectType) && Equals(other.Identity, this.Identity);
    }

    public override bool Equals(object obj)
    {
      if ( ReferenceEquals(null, obj) )
      {
        return false;
      }

      if ( ReferenceEquals(this, obj) )
      {
        return true;
      }

      return this.Equals(obj as ObjectUpdateArgs);
    }

    /// <summary>
    /// Mixes ObjectType and Identity over the base hash; a null Identity adds 0.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = (result * 397) ^ (this.ObjectType.GetHashCode());
        result = (result * 397) ^ (this.Identity != null ? this.Identity.GetHashCode() : 0);
        return result;
      }
    }

    public static bool operator ==(ObjectUpdateArgs left, ObjectUpdateArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(ObjectUpdateArgs left, ObjectUpdateArgs right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Unlike the other args types, no remapped list is written out here.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
      }
      catch
      {
      }

      return sb.ToString();
    }
  }

  /// <summary>
  /// Notification of a property value change, carrying the PropertyId, the value as a plain object,
  /// the element id, the object type and Identity.
  /// </summary>
  public class PropertyUpdateArgs : UpdateEventArgs, IEquatable<PropertyUpdateArgs>
  {
    public readonly PropertyId PropertyId;
    public readonly object     Value;

    [Obsolete("Please use the new OID_Long property instead.")]
    public readonly int OID;

    public readonly long OID_Long;

    public readonly ObjectType ObjectType;

    public readonly Identity Identity;

    /// <summary>
    /// Copy constructor behind CloneWithChangedPid: pid becomes PropertyId and replaces itself with
    /// the original PropertyId in RemappedPropertyIds, while value, ids and Identity carry over.
    /// Example: args for P whose list holds Q, cloned with Q, carry PropertyId Q and a list holding
    /// P.
    /// </summary>
    private PropertyUpdateArgs(PropertyUpdateArgs args, PropertyId pid)
      : base(args)
    {
      this.PropertyId  = pid;
      #pragma warning disable 612,618
      this.OID         = args.OID;
      #pragma warning restore 612,618
      this.OID_Long    = args.OID_Long;
      this.Value       = args.Value;
      this.ObjectType  = args.ObjectType;
      this.RemappedPropertyIds.Remove(pid);
      this.RemappedPropertyIds.Add(args.PropertyId);
      this.Identity  = args.Identity;
    }

    /// <summary>
    /// Property ids fill the base's first list slot and association ids are null; nSubObjectId is
    /// stored as long and as a narrowed int.
    /// </summary>
    internal PropertyUpdateArgs(ObjectType ot, PropertyId pid, object objValue, long nSubObjectId, Session session, System.Collections.Generic.List<PropertyId> remappedPiDs, bool bLocalUpdate, Identity identity, int transactionNumber)
      :
        base(session, remappedPiDs, null, bLocalUpdate, false, transactionNumber)
    {
      this.ObjectType   = ot;
      this.PropertyId   = pid;
      this.Value        = objValue;
      #pragma warning disable 612,618
      this.OID          = (int) nSubObjectId;
      #pragma warning restore 612,618
      this.OID_Long     = nSubObjectId;
      this.Identity     = identity;
    }

    /// <summary>
    /// Public, while the two association clones are internal.
    /// </summary>
    public PropertyUpdateArgs CloneWithChangedPid(PropertyId pid)
    {
      return new PropertyUpdateArgs(this, pid);
    }

    /// <summary>
    /// Value goes through static object.Equals, so boxed numbers must match in type as well as
    /// value: a boxed int 1 and a boxed long 1 are unequal. ObjectType is not compared.
    /// </summary>
    public bool Equals(PropertyUpdateArgs other)
    {
      if (ReferenceEquals(null, other))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return base.Equals(other) && other.OID_Long == this.OID_Long && Equals(other.PropertyId, this.PropertyId) && Equals(other.Value, this.Value) && Equals(other.Identity, this.Identity);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      return this.Equals(obj as PropertyUpdateArgs);
    }

    /// <summary>
    /// A null Value or Identity adds 0; otherwise each one's own GetHashCode is mixed in, matching
    /// the fields Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = (result * 397) ^ (this.OID_Long.GetHashCode());
        result = (result * 397) ^ (this.PropertyId.GetHashCode());
        result = (result * 397) ^ (this.Value != null ? this.Value.GetHashCode() : 0);
        result = (result * 397) ^ (this.Identity != null ? this.Identity.GetHashCode() : 0);
        return result;
      }
    }

    public static bool operator ==(PropertyUpdateArgs left, PropertyUpdateArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(PropertyUpdateArgs left, PropertyUpdateArgs right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Value is printed through its own formatting; exceptions from the appends are swallowed.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" PropertyId: '{0}',", this.PropertyId);
        sb.AppendFormatSafe(" OID_Long: '{0}',", this.OID_Long);
        sb.AppendFormatSafe(" Value: '{0}',", this.Value);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
        sb.AppendFormatSafe(" RemappedPropertyIds: '{0}'", this.RemappedPropertyIds.Log());
      }
      catch
      {
      }
      return sb.ToString();
    }
  }

  /// <summary>
  /// Notification of a swap, carrying two element ids, the object type, the association id and
  /// Identity.
  /// </summary>
  public class SwapUpdateArgs : UpdateEventArgs, System.IEquatable<SwapUpdateArgs>
  {
    public readonly Identity Identity;

    public readonly ObjectType ObjectType;

    [Obsolete("Please use the new OID1_Long property instead.")]
    public readonly int OID1;

    [Obsolete("Please use the new OID2_Long property instead.")]
    public readonly int OID2;

    public readonly long OID1_Long;

    public readonly long OID2_Long;

    /// <summary>
    /// Writable like the move args: both fields start as the same aid, but assigning one later does
    /// not update the other.
    /// </summary>
    public AssociationId AssociationId;

    [Obsolete("This property has been renamed to AssociationId. Please update your code to refer to that property.")]
    public AssociationId AID;

    /// <summary>
    /// Each id is kept as a long and as a narrowed obsolete int; as in the move args, AssociationId
    /// and AID receive the same aid.
    /// </summary>
    internal SwapUpdateArgs(AssociationId aid, long nOID1, long nOID2, ObjectType ot, Session session, System.Collections.Generic.List<AssociationId> remappedAIDs, bool bLocalUpdate, Identity identity, int transactionNumber) : base(session, null, remappedAIDs, bLocalUpdate, false, transactionNumber)
    {
      this.ObjectType = ot;
      #pragma warning disable 612,618
      this.OID1       = (int) nOID1;
      this.OID2       = (int) nOID2;
      #pragma warning restore 612,618
      this.OID1_Long  = nOID1;
      this.OID2_Long  = nOID2;
      this.AssociationId = aid;
      #pragma warning disable 612,618
      this.AID = aid;
      #pragma warning restore 612,618
      this.Identity = identity;
    }

    /// <summary>
    /// Order-sensitive: args with OID1_Long 5 and OID2_Long 7 do not equal args with 7 and 5.
    /// AssociationId is not compared.
    /// </summary>
    public bool Equals(SwapUpdateArgs other)
    {
      if ( ReferenceEquals(null, other) )
        return false;
      if ( ReferenceEquals(this, other) )
        return true;

      return base.Equals(other) && other.OID2_Long == this.OID2_Long && other.OID1_Long == this.OID1_Long && Equals(other.ObjectType, this.ObjectType) && Equals(other.Identity, this.Identity);
    }

    public override bool Equals(object obj)
    {
      if ( ReferenceEquals(null, obj) )
        return false;
      if ( ReferenceEquals(this, obj) )
        return true;

      return this.Equals(obj as SwapUpdateArgs);
    }

    /// <summary>
    /// Multiplying between steps makes the hash order-sensitive as well, in line with Equals:
    /// exchanging the two ids generally changes the result.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int result = base.GetHashCode();
        result = ( result * 397 ) ^ this.OID2_Long.GetHashCode();
        result = ( result * 397 ) ^ this.OID1_Long.GetHashCode();
        result = ( result * 397 ) ^ this.ObjectType.GetHashCode();
        result = ( result * 397 ) ^ ( this.Identity != null ? this.Identity.GetHashCode() : 0 );

        return result;
      }
    }

    public static bool operator ==(SwapUpdateArgs left, SwapUpdateArgs right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(SwapUpdateArgs left, SwapUpdateArgs right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Labels read OID1 and OID2 but the long fields are printed, so ids beyond int range appear in
    /// full.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        sb.AppendFormatSafe("ObjectType: '{0}',", this.ObjectType);
        sb.AppendFormatSafe(" AssociationId: '{0}',", this.AssociationId);
        sb.AppendFormatSafe(" OID1: '{0}',", this.OID1_Long);
        sb.AppendFormatSafe(" OID2: '{0}',", this.OID2_Long);
        sb.AppendFormatSafe(" Identity: '{0}'", this.Identity);
        sb.AppendFormatSafe(" RemappedAssociationIds: '{0}'", this.RemappedAssociationIds.Log());
      }
      catch
      {
      }

      return sb.ToString();
    }
  }
}
