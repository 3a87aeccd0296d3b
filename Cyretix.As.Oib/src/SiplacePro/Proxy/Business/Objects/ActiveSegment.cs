using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;

using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  [Serializable]  
  public sealed class ActiveSegment : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
  {
    #region Properties

    /// <summary>
    /// Point in 3-d space representing the position of the Active Segment.
    /// </summary>
    [Documentation("Point in 3-d space representing the position of the Active Segment.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public Point3d Point3 { get; private set; }
    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of a ActiveSegment object that will be loaded during Unserialization (deserialization). Used ONLY during deserialization.
    /// </summary>
    /// <param name="session">The session the object will belong to.</param>
    internal ActiveSegment(Session session) : base(session)
    {
    }

    /// <summary>
    /// Creates a new instance of a ActiveSegment object.
    /// </summary>
    /// <param name="data">The data used to populate the information of the newly created object.</param>
    /// <param name="parent">The parent of this object.</param>
    /// <param name="session">The session the new object will belong to.</param>
    internal ActiveSegment(Contracts.Data.Business.Objects.ActiveSegment data, IObject parent, Session session)
      : base(session)
    {
      // The parent is set before LoadData so that loading and the cache registration that follows
      // already see it.
      SetParent(parent, false, true);
 
      LoadData(data);

      // send the object to the ObjectContainer
      AddToServerObjectSubObjectCache(parent);
      
    }

    /// <summary>
    /// Creates a new instance of a ActiveSegment object.
    /// </summary>
    /// <param name="data">The data used to populate the information of the newly created object.</param>
    /// <param name="parent">The parent of this object.</param>
    /// <param name="aid">The association id the new object will have.</param>
    /// <param name="session">The session the new object will belong to.</param>
    internal ActiveSegment(Contracts.Data.Business.Objects.ActiveSegment data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
      : base(session)
    {
      // The parent is set before LoadData so that loading and the cache registration that follows
      // already see it.
      SetParent(parent, false, true);
 
      LoadData(data);
      // The association id is assigned after LoadData, so it is not yet set while the data is
      // loading.
      _aid = aid;

      // send the object to the ObjectContainer
      AddToServerObjectSubObjectCache(parent);
      
    }
    #endregion
              
    /// <summary>
    /// Loads the data (properties and children) from the ActiveSegment
    /// </summary>
    /// <param name="data">Data to load.</param>
    internal override void LoadDataFromBase(ObjectBase data)
    {            
      // Input of any other contract type, or null, is ignored without error, and the object stays
      // as it was.
      Contracts.Data.Business.Objects.ActiveSegment datatyped = data as Contracts.Data.Business.Objects.ActiveSegment;
      if(datatyped != null)
      {
        LoadData(datatyped);
      }
    }

    /// <summary>
    /// Populates this segment from server data under LockObject, so concurrent loads of the same
    /// instance run one at a time. IsLoaded is false while loading and becomes true only at the
    /// end; an exception part way through leaves it false.
    /// </summary>
    private void LoadData(Contracts.Data.Business.Objects.ActiveSegment data)
    {
      lock (LockObject)
      {
        // data is read here before any null check, so a null argument throws
        // NullReferenceException while holding the lock.
        Logger.DoLog("Loading ActiveSegment with OID: {0}", data.OID_Long);
        
        // Once a load has completed, SetAsResourceObject below marks this instance as a resource
        // object, so every later call returns here without touching OID, cache entries or Point3.
        if ((IsLoaded == true) && (IsResourceObject == true))
        {
          return;
        }
        
        IsLoaded = false;
                
        // A negative OID found in SessionInstance.MapOids is swapped for its mapped value before
        // use. The new value is written back into the caller's data object, so that object changes
        // too.
        if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        // The OID must be set before the cache calls below, because both register the object under
        // OID_Long.
        SetOid(data.OID_Long);

        base.LoadData(data);
        // The object is registered as newly created before it is marked as a resource object and
        // added to the static cache. Keep this order if either call depends on the resource flag.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
      
        SetAsResourceObject();
        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
          
        // A null Point3 in the data leaves the current Point3 as it is, including null on a first
        // load. It is not cleared.
        if (data.Point3 != null)
        {
            // Point3 is fetched or created through the session with this segment as its parent, so
            // the segment and its point share one session.
            this.Point3 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, data.Point3, this, false);
        }
        
        IsLoaded = true;
      }
    }
        
    /// <summary>
    /// Reloads the object if loaded.
    /// </summary>
    public override void Reload()
    {
    }

    /// <summary>
    /// Find the object or child object corresponding to the specified Oid, starting with and including this object.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(Int32 nOid)
    {
      // Widening int to long keeps every value, including negatives, so the long overload gives
      // the same result.
      return FindObject((long)nOid);
    }
    
    /// <summary>
    /// Find the object or child object corresponding to the specified Oid, starting with and including this object.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns>
    public override IObject FindObject(Int64 nOid)
    {
      IObject ret = null;

      // The debug check is done first so the start message is built only when debug logging is on.
      // The result messages in finally are logged whatever the debug setting.
      if (Logger.IsDebugEnabled == true)
      {
        Logger.DoLog("Starting ActiveSegment[{1}]:FindObject({0})", nOid, OID_Long);
      }

      // A failure is logged at error level and then rethrown unchanged.
      try
      {
        ret = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The finally block also runs after an exception. In that case ret is still null, so the
        // log shows "did not find Object" right after the error entry.
        if (ret != null)
        {
          Logger.DoLog("ActiveSegment[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("ActiveSegment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }

      return ret;
    }

    /// <summary>
    /// Find the object or child object corresponding to the specified Oid, starting with and including this object.
    /// WARNING: This methods should only be used for testing purpose.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns>
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(Int32 nOid)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return FindObjectDeep((long)nOid);
    }
    /// <summary>
    /// Find the object or child object corresponding to the specified Oid, starting with and including this object.
    /// WARNING: This methods should only be used for testing purpose.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns>
    public override IObject FindObjectDeep(Int64 nOid)
    {
      IObject ret = null;

      if (Logger.IsDebugEnabled == true)
      {
        Logger.DoLog("Starting ActiveSegment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }

      try
      {
        ret = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // This block also runs after an exception, when ret is still null. Read the "did not find"
        // entry together with the error entry just before it.
        if (ret != null)
        {
          Logger.DoLog("ActiveSegment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("ActiveSegment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }

      return ret;
    }

    /// <summary>
    /// Adds the child server objects of this object to the specified dictionary.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Whether only loaded objects are included.</param>
    /// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
    /// <param name="dictServerObjects">The dictionary receiving the server objects.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
      // The null check comes before logging and the try block, so a null dictionary throws
      // ArgumentNullException with nothing logged.
      if (dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }
    
      if (Logger.IsDebugEnabled == true)
      {
        Logger.DoLog("Starting ActiveSegment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }

      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count is logged in finally, so it also appears after an exception and then reflects
        // whatever had been added before the failure.
        Logger.DoLog("ActiveSegment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Adds all child subobjects of this object to the specified list.
    /// Resource objects and named objects are not included.
    /// </summary>
    /// <param name="childObjects">The list receiving the child objects.</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // A null list throws ArgumentNullException here before any collection starts.
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }
    
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Find the object or child object corresponding to the specified ServerObjectId, starting with and 
    /// including this object.
    /// </summary>
    /// <param name="nServerObjectId">ServerObject ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(Int32 nServerObjectId)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return FindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// Find the object or child object corresponding to the specified ServerObjectId, starting with and 
    /// including this object.
    /// </summary>
    /// <param name="nServerObjectId">ServerObject ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    public override IObject FindServerObject(Int64 nServerObjectId)
    {
      IObject ret = null;

      if (Logger.IsDebugEnabled == true)
      {
        Logger.DoLog("Starting ActiveSegment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try
      {
        ret = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // This block also runs after an exception, when ret is still null. Read the "did not find"
        // entry together with the error entry just before it.
        if (ret != null)
        {
          Logger.DoLog("ActiveSegment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("ActiveSegment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return ret;
    }
    
    
    /// <summary>
    /// Returns if this objects or one of its sub objects references the given other object. The other object itself is NOT ignored.
    /// </summary>
    /// <param name="nOid"></param> <returns>True if the object references the other one. False if not.</returns>
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(Int32 nOid)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return IsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// Returns if this objects or one of its sub objects references the given other object. The other object itself is NOT ignored.
    /// </summary>
    /// <param name="nOid"></param> <returns>True if the object references the other one. False if not.</returns>
    public override Boolean IsReferencedInHierarchy(Int64 nOid)
    {
      Boolean bRet = false;

      if (Logger.IsDebugEnabled == true)
      {
        Logger.DoLog("Starting ActiveSegment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }

      try
      {
        bRet = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // This block also runs after an exception. The value logged is then the initial false, not
        // a real result.
        Logger.DoLog("ActiveSegment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
      }

      return bRet;
    }

    /// <summary>
    /// Find the object or a subobject of this node corresponding to the specified ID.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(Int32 nOid)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return InternalFindObject((long)nOid);
    }
    /// <summary>
    /// Find the object or a subobject of this node corresponding to the specified ID.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    public override IObject InternalFindObject(Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
            return this;
        }
        else
        {
            if (Point3 != null)
            {
                // The point's own subtree is searched first. Its OID is compared only when that
                // search returns null.
                IObject obj = Point3.InternalFindObject(nOid);
                if (obj != null)
                {
                    return obj;
                }
                // This catches a point whose own InternalFindObject does not match its own OID.
                if (Point3.OID_Long == nOid)
                {
                  return Point3;
                }
            }
        }

        return null;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Find the object or a subobject of this node corresponding to the specified ID. This method will do
    /// a DEEP search and access all connected objects of this object, even those that are not in the hierarchy
    /// WARNING: This methods should only be used for testing purpose.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns>
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(Int32 nOid)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return InternalFindObjectDeep((long)nOid);
    }
    /// <summary>
    /// Find the object or a subobject of this node corresponding to the specified ID. This method will do
    /// a DEEP search and access all connected objects of this object, even those that are not in the hierarchy
    /// WARNING: This methods should only be used for testing purpose.
    /// </summary>
    /// <param name="nOid">Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns>
    public override IObject InternalFindObjectDeep(Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
            return this;
        }
        else
        {
            if (Point3 != null)
            {
                // The order is the same as in InternalFindObject: the deep search of the point
                // runs first, then its OID is compared.
                IObject obj = Point3.InternalFindObjectDeep(nOid);
                if (obj != null)
                {
                    return obj;
                }
                if (Point3.OID_Long == nOid)
                {
                  return Point3;
                }
            }
        }

        return null;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Find the server object whose object ID corresponds to the specified ID.
    /// </summary>
    /// <param name="nServerObjectId">Server Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return InternalFindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// Find the server object whose object ID corresponds to the specified ID.
    /// </summary>
    /// <param name="nServerObjectId">Server Object ID of the object to find.</param>
    /// <returns>The corresponding object.</returns> 
    public override IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      try
      {
        // Only this object's own OID is compared. Point3 is not searched for server objects.
        if (OID_Long == nServerObjectId)
        {
            return this;
        }

        return null;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
    }
    
    /// <summary>
    /// Returns if this objects or one of its sub objects references the given other object. The other object itself is NOT ignored.
    /// </summary>
    /// <param name="nOid"></param> <returns>True if the object references the other one. False if not.</returns>
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
    {
      // Widening int to long keeps every value, so this call behaves exactly like the long
      // overload.
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// Returns if this objects or one of its sub objects references the given other object. The other object itself is NOT ignored.
    /// </summary>
    /// <param name="nOid"></param> <returns>True if the object references the other one. False if not.</returns>
    public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
    {
      try
      {
        // Matching this object's own OID counts as a reference, so asking about itself returns
        // true.
        if (OID_Long == nOid)
        {
            return true;
        }
        else
        {               
            if (Point3 != null)
            {
                // The point's hierarchy is checked first, then its own OID. Either match makes the
                // result true.
                if (Point3.InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (Point3.OID_Long == nOid)
                {
                  return true;
                }
            }
        }
        return false;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Adds all child subobjects of this object to the specified list.
    /// </summary>
    /// <param name="childObjects">The list receiving the child objects.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        if (Point3 != null)
        {
           // Resource or named points are skipped. For any other point, only its child subobjects
           // are collected by this call; the point itself is not added here.
           if (Point3.IsResourceObject == false && Point3.IsNamedObject == false)
           {
              Point3.InternalGetChildSubObjects(childObjects);
           }
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ActiveSegment:InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
#region IDeserializationCallback Members

    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
        // Session might not be available immediatelly
        base.SetSessionInstance(Session.InitializingSessionForDeserialization);

        // Only resource objects go back into the static cache, matching the AddStaticNonServer
        // call in LoadData. The session is set just above because _session is read here and a
        // deserialized object has no session yet.
        if (_session != null && IsResourceObject)
        {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // Parent links are restored only after the session and cache entries are in place.
        SetParentsAfterDeserialization();
    }
    #endregion
  }
}
