using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Read-only snapshot of one vision system. Its only link is the coupler to its VisionSystemType,
  /// and that type object is created lazily and cached in _fieldType.
  /// </summary>
  [Serializable()]
  public sealed class StaticVisionSystem : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    internal StaticVisionSystem()
    {
    }
    
    /// <summary>
    /// The parent is set before LoadData so that loading and the sub-object cache registration can
    /// use it.
    /// </summary>
    internal StaticVisionSystem(Contracts.Data.Business.Objects.StaticVisionSystem data, IObject parent, Session session) :
      base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);

        AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// This overload takes no data and marks the object loaded straight away. The OID, SubID and
    /// type coupler keep their defaults until LoadDataFromBase supplies data.
    /// </summary>
    internal StaticVisionSystem(IObject parent, AssociationId aid, Session session) :
      base(session)
    {
      SetParent(parent, false, true);
        _aid = aid;
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// The association id is assigned after LoadData, so it holds even if the load returned early
    /// for an object that was already loaded.
    /// </summary>
    internal StaticVisionSystem(Contracts.Data.Business.Objects.StaticVisionSystem data, IObject parent, AssociationId aid, Session session) :
      base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);

        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Runs after the whole graph is deserialized. The session comes from the one currently
    /// initializing deserialization, so this must not be called outside that window.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects are re-registered in the static cache, under the OID they were
      // serialized with.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      // Parents are restored last, after the session and cache entry exist.
      SetParentsAfterDeserialization();
    }
    
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other contract type is ignored without error and leaves the current state
      // untouched.
      Contracts.Data.Business.Objects.StaticVisionSystem specificData = data as Contracts.Data.Business.Objects.StaticVisionSystem;
      if (specificData != null)
      {
        LoadData(specificData);
      }
    }

    internal void LoadData(Contracts.Data.Business.Objects.StaticVisionSystem data)
    {
      // The whole load is one locked step. Readers that take the same lock never see a half-loaded
      // object with IsLoaded false.
      lock (LockObject)
      {
          Logger.DoLog("Loading StaticVisionSystem with OID: {0}", data.OID_Long);
            // A loaded resource object is a snapshot, so later data never overwrites it. Reload
            // does nothing for the same reason.
            if (IsLoaded && IsResourceObject)
            {
              return;
            }
            // This stays false until the type coupler is set at the end of the load.
            IsLoaded = false;

            // A negative OID is remapped when the session has a mapping for it, for example -5 to
            // 1234. The data contract itself is changed, so everything after this point, the base
            // load included, sees only the mapped OID.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
              data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            SetOid(data.OID_Long);
            _fieldSubID = data.SubID;
            
          // The base load runs after SetOid and before SetAsResourceObject. The cache registration
          // below needs both the final OID and the resource flag.
          base.LoadData(data);

          SetAsResourceObject();

            // The object is cached under the final, possibly remapped OID. Registering it before
            // the remap would leave an entry under the temporary negative key.
            SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

          _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
          // Any cached type object is dropped so that the next access resolves it from the new
          // coupler OID.
          _fieldType = null;

            IsLoaded = true;
      }
    }
    
    /// <summary>
    ///   This StaticVisionSystem class represents an object from the server but only a snapshot/static representation. It is the client's
    ///   responsibility to reload the object in case it was changed on the server (by other sessions, users). This if for resource objects
    ///   only! For non-resource you need to use the "client"-methods (e.g. ICollection.Add )!
    /// </summary>
    public override void Reload()
    {      
    }
    
    #region Properties

    [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
    [Model(true)]    
    [PropertyStereoType(PropertyType.Coupler)]
    [DefaultValue(null)]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public VisionSystemType Type
    {
      // Resolved lazily and cached. Returns null while the coupler has no OID, and returns null
      // again on each call until it is loaded.
      get
      {
          if (_fieldType != null)
          {
            return _fieldType;
          }
          if (_fieldTypeId.IsLoaded)
          {

            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(SessionInstance, _fieldTypeId);

          }
          return _fieldType;
      }
    }
    
    [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
    [Model(true)]    
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)] 
    public int SubID 
    { 
      get 
      {
        return _fieldSubID; 
      }
    }
    #endregion Properties

    /// <summary>
    /// The channel is looked up by contract name within this object's session.
    /// </summary>
    private IStaticVisionSystem GetChannel()
    {
      return SessionManager.GetChannel<IStaticVisionSystem>("IStaticVisionSystem", SessionInstance);
    }
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
    #region IObject methods

      /// <summary>
      /// Please use the new overloaded method which uses OID of type long.
      /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // Widening int to long is lossless, so this overload gives the same results as the long one.
      return FindObject((long)nOid);
    }
    
    /// <summary>
    ///   Search in this object and it's subcomponents for an object with the specified OID.
    /// </summary>
    /// <param name="nOid">the OID of the object we are looking for.</param>
    public override IObject FindObject(long nOid)
    {
      // This stays null if InternalFindObject throws, so the finally block then also logs "did not
      // find" right after the error.
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting StaticVisionSystem[{1}]:FindObject({0})", nOid , OID_Long);
      }
      try
      {
        returnValue =  InternalFindObject(nOid);
        return returnValue;
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
            // This runs on every exit, including after an exception.
            if (returnValue != null)
            {
              Logger.DoLog("StaticVisionSystem[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
            }
            else
            {
              Logger.DoLog("StaticVisionSystem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }
    }
    
    
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
    
    /// <summary>
    ///   Search in this object and it's subcomponents for an object with the specified OID. The search is not bound by
    ///   aggregation boundaries.
    /// </summary>
    /// <param name="nOid">the OID of the object we are looking for.</param>
    public override IObject FindObjectDeep(long nOid)
    {
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting StaticVisionSystem[{1}]:FindObjectDeep({0})", nOid , OID_Long);
      }
      try
      {
        returnValue =  InternalFindObjectDeep(nOid);
        return returnValue;
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
            if (returnValue != null)
            {
              Logger.DoLog("StaticVisionSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
            }
            else
            {
              Logger.DoLog("StaticVisionSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
        }
    }

    /// <summary>
    ///   Retrieve all resource objects that are part of this object model. This method only returns server non-sub
    ///   objects.
    /// </summary>
    /// <param name="nHierarchyLevel">What is the level in the hierarchy (the client should use 0).</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      // The argument is checked outside the try, so a null dictionary is thrown without an error
      // log entry.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting StaticVisionSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
            // The count includes any entries the caller had already put in the dictionary, not
            // only the ones added here.
            Logger.DoLog("StaticVisionSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",  bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
    }
    
    /// <summary>
    ///   Retrieve all first-level sub-objects that are part of this object model.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // The argument is checked outside the try, so a null list is thrown without an error log
      // entry.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
    }
    
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
    
    /// <summary>
    ///   Search for a Server object among our subobjects and return it. The search is deep in that it will also search into our
    ///   sub-objects for the requested Server object. The search however will not proceed through Associations.
    /// </summary>
    /// <param name="nServerObjectID">The oid of the server object we are requested.</param>
    /// <returns>The found object or null.</returns>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // This stays null if the search throws, so the finally block then also logs "did not find".
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting StaticVisionSystem[{1}]:FindServerObject({0})", nServerObjectId , OID_Long);
      }
      try
      {
        returnValue =  InternalFindServerObject(nServerObjectId);
        return returnValue;
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
            if (returnValue != null)
            {
              Logger.DoLog("StaticVisionSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
            }
            else
            {
              Logger.DoLog("StaticVisionSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }
    }
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
    
    /// <summary>
    ///   Method is used to determine whether another object is part of the proxy object hierarchy.
    /// </summary>
    /// <param name="OID" >The oid of the server object in question.</param>
    /// <returns>True if it is found to be referenced.</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      // This stays false if the search throws, so the finally block then also logs "returning:
      // False" right after the error.
      bool returnValue = false;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting StaticVisionSystem[{1}]:IsReferencedInHierarchy({0})", nOid , OID_Long);
      }
      try
      {
        returnValue =  InternalIsReferencedInHierarchy(nOid);
        return returnValue;
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
            Logger.DoLog("StaticVisionSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
        }
    }
    #endregion IObject methods

    #region IUndo methods



    void IUndo.Undo(UndoOperation operation)
    {
        // Only the first entry of the operation is used. The operation must hold at least one
        // property, or indexing it throws.
        UndoProperty op = operation[0];
        // This is a property of StaticVisionSystem.
        PropertyId id = op.Id;
        object val = op.Value;
        // The custom hook may replace the value. The result is written back into the operation in
        // place.
        val = OnCustomUndo(id, val);
        op.Value = val;
    }

    #endregion

    
    #region IInternalObject methods

        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    ///   Search in this object and subcomponents for an object with the specified OID.
    /// </summary>
    /// <param name="nOid">The OID of the object we are looking for.</param>
    /// <returns>The object or null if not found.</returns>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
          // This shallow search never looks at Type. Use InternalFindObjectDeep to reach the
          // linked type object.
          if (OID_Long == nOid)
          {
            return this;
          }
          
          return OnInternalFindObject(nOid); 
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
    }
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    ///   Search in this object and subcomponents for an object with the specified OID.
    /// </summary>
    /// <param name="nOid">The OID of the object we are looking for.</param>
    /// <returns>The object or null if not found.</returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject returnValue;
        if (OID_Long == nOid)
        {
          return this;
        }

        // This deep search may create the type object as a side effect, which can mean a lookup
        // through the session.
        if (_fieldType == null && _fieldTypeId.IsLoaded)
        {

          _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(SessionInstance, _fieldTypeId);

        }
        if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
          {
            return _fieldType;
          }
          // The search continues inside the type object before falling back to the hook.
          returnValue =  ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        returnValue =  OnInternalFindObjectDeep(nOid); 
        return returnValue;
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
    }
    
        /// <summary>
        /// Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    ///   Search for a Server object among our subobjects and return it. The search is deep in that it will also search into our
    ///   sub-objects for the requested Server object. The search however will not proceed through Associations.
    /// </summary>
    /// <param name="nServerObjectID">The oid of the server object we are requested.</param>
    /// <returns>The found object or null.</returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // Matching on the coupler OID finds the type without resolving it first. It is resolved
        // only on a hit, so the object returned is never null when the coupler is loaded.
        if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
        {
          if (_fieldType == null)
          {

            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(SessionInstance, _fieldTypeId);

          }
          // The type object is dereferenced here, so a failed resolution throws and is logged
          // below.
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
          return _fieldType;
        }
        return OnInternalFindServerObject(nServerObjectId); 
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
    }

    /// <summary>
    ///   Retrieve all resource objects that are part of this object model.
    /// </summary>
    /// <param name="nHierarchyLevel">What is the level in the hierarchy (the client should use 0).</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
    }
    
    /// <summary>
    ///   Used to collect child sub objects during serialization.
    /// </summary>
    /// <param name="dictSubObjects">New sub objects are added to this dictionary.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    }

    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    
    /// <summary>
    ///   Method is used to determine whether another object is part of the proxy object hierarchy.
    /// </summary>
    /// <param name="OID">The oid of the server object in question.</param>
    /// <returns>True if it is found to be referenced.</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return true;
        }          if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid); 
      }
        catch (Exception exception)
        {
          Logger.DoLog("StaticVisionSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
    }
    #endregion InternalIObject methods

    #region Fields


    /// <summary>
    /// A null value means either not resolved yet or no type linked. The _fieldTypeId coupler
    /// decides which.
    /// </summary>
    private VisionSystemType _fieldType;
    /// <summary>
    /// Holds the type OID from the last load and is set through SetOID with the session.
    /// </summary>
    private readonly Coupler _fieldTypeId = new Coupler();
    private Int32 _fieldSubID;
    #endregion Fields
  }
}
