/*
 * A client-side proxy for a station's conveyor operation setting. It copies sub id, fixed rail
 * orientation, wideness, conveyor mode and placement mode out of a server contract data object,
 * registers itself in the session's object cache, and answers the object-hierarchy queries
 * required by its base class. All three internal constructors set the parent first, then load
 * data, take an association id, or both, and finally add the instance to the parent's server
 * object sub object cache. The public lookup methods wrap their Internal counterparts with logging
 * and rethrow. The Internal methods compare the own OID first and otherwise defer to the base
 * class On... hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Runtime.Serialization;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using STS = Cyretix.As.Oib.SiplacePro;

  /// <summary>
  /// This class represents the client side conveyor operation setting of a station.
  /// </summary>
  [Serializable]
  public sealed class StationConveyorOperationSetting : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {

    #region Constructors
    
    /// <summary>
    /// Constructor used when an instance of the object is created through deserialization.
    /// </summary>
    internal StationConveyorOperationSetting()
    {
      // Nothing to do
    }

    /// <summary>
    /// Constructor used when an instance of the object is created on the client.
    /// </summary>
    internal StationConveyorOperationSetting(
          STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting data,
          IObject parent,
          Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
    {
      // The order is parent, then data, then cache registration, and the cache step is handed the
      // same parent object.
      SetParent(parent, false, true);

      // Load object data
      LoadData(data);

      // Put object to server object sub object cache
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// No data object is loaded here, so every setting keeps its field or initializer default:
    /// SubId 0, FixedRailOrientation Right, ConveyorWideness Position_230_0, ConveyorMode Single
    /// and PlacementMode Alternating.
    /// </summary>
    internal StationConveyorOperationSetting(
      IObject parent,
      AssociationId aid,
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent, false, true);

      _aid = aid;
      // mark this instance as loaded (to prevent trying to load association data) 
      this.IsLoaded = true;
      
      // Put object to server object sub object cache
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Unlike the association-only constructor, IsLoaded is not set here directly; it becomes true
    /// at the end of LoadData, and the association id is stored only after loading has finished.
    /// </summary>
    internal StationConveyorOperationSetting(
      STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting data,
      IObject parent,
      AssociationId aid,
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent, false, true);

      // Load object data
      LoadData(data);

      _aid = aid;

      // Put object to server object sub object cache
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion
    #region IDeserializationCallback Members
    /// <summary>
    /// The session instance is replaced before anything else, because the cache registration and
    /// SetParentsAfterDeserialization below run against whatever session is current.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
        // Get debugger friendly session instance.
        SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

        // Is about to be deserialized? Fix the type cast session information!
        if (_session != null && IsResourceObject)
        {
            // Uses the same OID-keyed registration that LoadData performs, and is skipped when
            // there is no session or the object was not marked as a resource object.
            _session.ObjectCache.AddStaticNonServer(OID, this);
        }
        SetParentsAfterDeserialization();
    }
    #endregion

    #region Properties
    /// <summary>
    /// The private setter is only assigned in OnLoadData. Unlike the other four settings, it has no
    /// explicit backing field, and its initializer matches the DefaultValue attribute.
    /// </summary>
    [DefaultValue(StationPlacementMode.Alternating)]
    [Documentation("Selected placementmode setting")]
    [Model(true)]
    public StationPlacementMode PlacementMode { get; private set; } = StationPlacementMode.Alternating;
    #endregion 

    #region Methods
    /// <summary>
    /// The direct cast throws InvalidCastException for any other data type, whereas
    /// LoadDataFromBase uses a safe cast. Casting the integer to the enum stores values without a
    /// named member unchanged and raises no error.
    /// </summary>
    protected override void OnLoadData(STS.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
    {
      STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting dataStationConveyorOperationSetting = (STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting)dataObjectBase;
      PlacementMode = (StationPlacementMode)dataStationConveyorOperationSetting.PlacementMode_Int;
    }

    #endregion    




    #region Implementation of inherited abstract methods and properties from Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase

    /// <summary>
    /// A null argument, or data of a different contract type, yields a null objectData and is
    /// ignored without any error.
    /// </summary>
    internal override void LoadDataFromBase(STS.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
        STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting objectData =
            data as STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting;

        if (objectData != null)
        {
            LoadData(objectData);
        }
    }

    //
    // Summary:
    //     Builds a new object by database data.
    //
    // Parameters:
    //   data:
    //     The object data that should be used.
    internal void LoadData(STS.Contracts.Data.Business.Objects.StationConveyorOperationSetting data)
    {
      // The whole load runs under LockObject, so concurrent loads on the same instance happen one
      // after another and never interleave field writes.
      lock (LockObject)
      {
        // The log shows the OID as received, before any negative-OID mapping. A null data argument
        // fails here with a NullReferenceException.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StationConveyorOperationSetting with OID: {0}", data.OID);
        // SetAsResourceObject runs at the end of the first successful load, so once that load
        // completes, every later call returns here and leaves the fields unchanged.
        if (IsLoaded && IsResourceObject) return;

        // If any step below throws, IsLoaded stays false and the object is not added to the cache.
        IsLoaded = false;

        // Negative OIDs need a mapping between client and server oids.
        if (data.OID < 0)
        {
          // A negative OID marks a client-created object. With MapOids containing -5 → 1234,
          // data.OID is rewritten to 1234 inside the caller's data object itself. Without an
          // entry, the negative OID is kept as is.
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
        SetOid(data.OID);
        _fieldSubId = data.SubId;
        // As in OnLoadData, these integer-to-enum casts accept any int without validation.
        _fieldFixedRailOrientation = (FixedConveyorRailOrientation)data.FixedRailOrientation_Int;
        _fieldConveyorWideness = (ConveyorWideness)data.ConveyorWideness_Int;
        _fieldConveyorMode = (ConveyorMode)data.ConveyorMode_Int;

        // The base load runs only after this class's own fields have been copied.
        base.LoadData(data);
        SetAsResourceObject();

        // The registration key is the possibly remapped OID set above.
        SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reload is empty, so the settings change only through LoadData or LoadDataFromBase.
    /// </summary>
    public override void Reload()
    {
    }

    #region Fields
    /// <summary>
    /// The initial values match the DefaultValue attributes on the read-only properties below,
    /// which expose these fields without setters.
    /// </summary>
    private int _fieldSubId = 0;
    private FixedConveyorRailOrientation _fieldFixedRailOrientation = FixedConveyorRailOrientation.Right;
    private ConveyorWideness _fieldConveyorWideness = ConveyorWideness.Position_230_0;
    private ConveyorMode _fieldConveyorMode = ConveyorMode.Single;
    #endregion

    #region Properties
    [DefaultValue(0)]
    [Documentation("Contains a restriction element, that is used whithin the restriction table  of the station type, in order to express the station software version dependent behavior.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int SubId
    {
      get => _fieldSubId;
    }
    [DefaultValue(FixedConveyorRailOrientation.Right)]
    [Documentation("Selected orientation of the fixed rail")]
    [Model(true)]
    public FixedConveyorRailOrientation FixedRailOrientation
    {
      get => _fieldFixedRailOrientation;
    }
    [DefaultValue(ConveyorWideness.Position_230_0)]
    [Documentation("Selected wideness setting")]
    [Model(true)]
    public ConveyorWideness ConveyorWideness
    {
      get => _fieldConveyorWideness;
    }
    [DefaultValue(ConveyorMode.Single)]
    [Documentation("Selected ConveyorMode setting")]
    [Model(true)]
    public ConveyorMode ConveyorMode
    {
      get => _fieldConveyorMode;
    }

    #endregion


    /// <summary>
    /// Requests a channel for the IStationConveyorOperationSetting service contract, identified by
    /// name, for this object's session. IProxy.GetProxy returns that same channel.
    /// </summary>
    private STS.Contracts.Service.Business.Objects.IStationConveyorOperationSetting GetChannel()
    {
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<STS.Contracts.Service.Business.Objects.IStationConveyorOperationSetting>
        ("IStationConveyorOperationSetting", SessionInstance);
    }

    object IProxy.GetProxy()
    {
        return GetChannel();
    }

    /// <summary>
    /// The start message is written only when debug logging is enabled, but the result message in
    /// finally is written on every call. When an exception occurs, foundObject is still null, so an
    /// error entry is followed by a "did not find" entry.
    /// </summary>
    public override IObject FindObject(Int32 nOid)
    {
      IObject foundObject = null;
      if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindObject({0})", nOid, OID); }
      try
      {
        foundObject = InternalFindObject(nOid);
      }

      catch (System.Exception ex)
      {
        // InternalFindObject has already logged this exception, so a failure appears twice in the
        // log before being rethrown.
        Logger.DoLog("StationConveyorOperationSetting.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null) { Logger.DoLog("StationConveyorOperationSetting[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID); }
        else { Logger.DoLog("StationConveyorOperationSetting[{1}].FindObject({0}) did not find Object", nOid, OID); }
      }
      return foundObject;
    }
    /// <summary>
    /// Follows the same pattern as FindObject, but delegates to the deep search.
    /// </summary>
    public override IObject FindObjectDeep(Int32 nOid)
    {
      IObject foundObject = null;
      if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindObjectDeep({0})", nOid, OID); }
      try
      {
        foundObject = InternalFindObjectDeep(nOid);
      }

      catch (System.Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null) { Logger.DoLog("StationConveyorOperationSetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID); }
        else { Logger.DoLog("StationConveyorOperationSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID); }
      }
      return foundObject;
    }

    public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
      // The null check comes before any logging, so a null dictionary produces no log entry.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorOperationSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }

      catch (System.Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count is the total size of the dictionary, including entries the caller added
        // earlier. Since InternalGetChildServerObjects adds nothing, it equals the count passed
        // in.
        Logger.DoLog("StationConveyorOperationSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Unlike the other wrappers, this one writes no start or result message, only the error entry.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null) throw new ArgumentNullException("childObjects");

      try
      {
        InternalGetChildSubObjects(childObjects);
      }

      catch (System.Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Follows the same logging and rethrow pattern as FindObject, keyed by server object id.
    /// </summary>
    public override IObject FindServerObject(Int32 nServerObjectId)
    {
      IObject serverObject = null;
      if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindServerObject({0})", nServerObjectId, OID); }
      try
      {
        serverObject = InternalFindServerObject(nServerObjectId);
      }

      catch (System.Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (serverObject != null) { Logger.DoLog("StationConveyorOperationSetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, OID); }
        else { Logger.DoLog("StationConveyorOperationSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID); }
      }
      return serverObject;
    }

    /// <summary>
    /// The result message in finally is always written and reports false when an exception
    /// occurred.
    /// </summary>
    public override bool IsReferencedInHierarchy(Int32 nOid)
    {
      Boolean bIsReferenced = false;
      if (Logger.IsDebugEnabled) { Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }

      try
      {
        bIsReferenced = InternalIsReferencedInHierarchy(nOid);
      }

      catch (System.Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally { Logger.DoLog("StationConveyorOperationSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID); }
      return bIsReferenced;
    }

    /// <summary>
    /// Only the first property of the operation is handled. The value returned by OnCustomUndo is
    /// written back into that undo property, not onto any field of this object.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty operationProperty = operation[0];
      PropertyId propertyId = operationProperty.Id;
      object oldValue = operationProperty.Value;
      oldValue = OnCustomUndo(propertyId, oldValue);
      operationProperty.Value = oldValue;
    }
        /// <summary>
        /// With OID 42, a request for 42 returns this without calling the hook; any other id is
        /// left entirely to OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorOperationSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

    /// <summary>
    /// Same as InternalFindObject, except that lookups other than this object's own OID go to the
    /// deep hook.
    /// </summary>
    public override IObject InternalFindObjectDeep(Int32 nOid)
    {
      try
      {
        IObject foundObject = null;
        if (OID == nOid)
        {
          return this;
        }

        foundObject = OnInternalFindObjectDeep(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// There is no comparison with this object's OID; the base hook alone decides the result.
    /// </summary>
    public override IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      try
      {
        IObject serverObject = null;

        serverObject = OnInternalFindServerObject(nServerObjectId);
        return serverObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Empty, so this object contributes no child server objects and leaves the dictionary
    /// unchanged.
    /// </summary>
    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
    }

    /// <summary>
    /// Empty, so the list passed in is returned unchanged.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    }

    /// <summary>
    /// The own OID counts as referenced; any other id is decided by the base hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(Int32 nOid)
    {
      try
      {
        if (OID == nOid)
        {
          return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationConveyorOperationSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
  }
}
