/*
 * Client-side proxy for a printer conveyor system. LoadData fills it from a contract data object:
 * plain values are copied into private fields, and the Offset and BodyDimension child objects are
 * reused or created through ObjectInstanceHelper. The object then registers itself in the
 * session's ObjectCache under its possibly remapped OID, and does so again after binary
 * deserialization. Most properties return these local fields, but ConveyorLaneCount asks the
 * remote IStaticPrinterConveyorSystem channel on every read, retrying on communication failures.
 * The public Find and hierarchy methods wrap their Internal counterparts with logging and rethrow,
 * and the Internal ones search this object, then Offset, then BodyDimension, then the base class
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Marked serializable so a whole object graph can be written and restored; the OnDeserialization
  /// callback below then rebinds the restored instance to a session.
  /// </summary>
  [System.SerializableAttribute()]
  public sealed class StaticPrinterConveyorSystem : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase , System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    /// <summary>
    /// Filled only by LoadData; stays 0 for instances built without data.
    /// </summary>
    private int _fieldSubId;
    /// <summary>
    /// Composite child. LoadData keeps the same instance when the incoming data has a matching OID
    /// and object type, and otherwise replaces it. It is null when the data carries no offset. Deep
    /// searches visit it before BodyDimension.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d _fieldOffset;
    /// <summary>
    /// Composite child handled the same way as the offset field. The deep searches visit it second,
    /// after the offset subtree.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpatialCube _fieldBodyDimension;
    /// <summary>
    /// Set by casting the contract's integer, so any integer arriving in Category_Int is stored as
    /// it is, named enum member or not.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterConveyorSystemCategory _fieldCategory;
    /// <summary>
    /// Copied unchanged from the data object; nothing here checks or converts the value.
    /// </summary>
    private double _fieldInputBufferLength;
    private double _fieldOutputBufferLength;

    /// <summary>
    /// Runs once the formatter has rebuilt the whole graph. The session must be set first because
    /// the cache registration below reads _session. The parent links are restored last, after the
    /// object is reachable through the cache.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender) 
    {
      SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
      // If no deserialization session is available, or the object is not flagged as a resource
      // object, the cache registration is skipped, but SetParentsAfterDeserialization still runs.
      if ((_session != null) &&  IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Starts at 3 to match the DefaultValue(3) on SectionCount. Instances built without data keep
    /// this value until a LoadData call replaces it.
    /// </summary>
    private int _fieldSectionCount = 3;

    /// <summary>
    /// Leaves every field at its default: no session, no parent, SectionCount 3, and Offset and
    /// BodyDimension null.
    /// </summary>
    internal StaticPrinterConveyorSystem()  
    {
    }

    /// <summary>
    /// The parent is attached before LoadData. The new instance is registered with the parent's
    /// sub-object cache only after its OID has been set by loading.
    /// </summary>
    internal StaticPrinterConveyorSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      SetParent(parent, false, true);

      LoadData(data);

      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds a placeholder that has only an association id and no data, yet marks it loaded. Its
    /// values stay at the defaults (SectionCount 3, zeros, null children) until LoadData is called.
    /// </summary>
    internal StaticPrinterConveyorSystem(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      SetParent(parent, false, true);

      _aid = aid;
      IsLoaded = true;
      
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Same sequence as the data-only constructor, except the association id is stored after
    /// loading and before the parent cache registration.
    /// </summary>
    internal StaticPrinterConveyorSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      SetParent(parent, false, true);
      
      LoadData(data);

      _aid = aid;
      
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Type-tests the base data object. Data of any other contract type is ignored without an
    /// error, and the current values stay unchanged.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem a = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem;
      if ( a != null )
      {
        LoadData(a);
      }
    }
    /// <summary>
    /// Updates the whole object under LockObject, so readers synchronizing on the same lock never
    /// see a half-applied load. If an exception escapes partway through, IsLoaded stays false
    /// because it is set back to true only at the very end.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem data)
    {
      lock(LockObject)
      {
        // The log call is the first thing that reads data, so a null argument fails here with a
        // NullReferenceException.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticPrinterConveyorSystem with OID: {0}", data.OID_Long);
        // A resource object that is already loaded ignores every later load, so new data cannot
        // overwrite it.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }
        IsLoaded = false;

        // If we have a mapped OID modify the data object
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];      
        }
        // Must run before the cache registration, so that the object is cached under the mapped
        // OID and not the temporary negative one.
        SetOid(data.OID_Long);
        _fieldSubId = data.SubId;
        // Enum cast from the integer in the contract; no range check is applied.
        _fieldCategory = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterConveyorSystemCategory)data.Category_Int;
        _fieldSectionCount = data.SectionCount;
        _fieldInputBufferLength = data.InputBufferLength;
        _fieldOutputBufferLength = data.OutputBufferLength;
        // The base class loads its own part after this class's scalar fields are set, and before
        // the object is marked as a resource and cached.
        base.LoadData(data);
        SetAsResourceObject();
        // Registers this instance in the session cache under its current OID.
        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        if (data.Offset != null)
        {
          // The instance is reused only when both the OID and the object type match the incoming
          // data. The existing child then reloads in place, so any code holding the old Offset
          // reference sees the new values. A different OID or type creates or fetches another
          // instance, with this object as its parent.
          if ((_fieldOffset != null) && (_fieldOffset.OID_Long == data.Offset.OID_Long) && (_fieldOffset.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Offset.ObjectType_Int))
          {
            _fieldOffset.LoadData(data.Offset);
          }
          else
          {
            _fieldOffset = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Business.Objects.Point3d>(SessionInstance, data.Offset, this, false);
          }
        }
        else
        {
          // Data without an offset clears the child, so Offset then returns null.
          _fieldOffset = null;
        }
        if (data.BodyDimension != null)
        {
          // Same reuse rule as for the offset: matching OID and type reload the existing child in
          // place.
          if ((_fieldBodyDimension != null) && (_fieldBodyDimension.OID_Long == data.BodyDimension.OID_Long) && (_fieldBodyDimension.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.BodyDimension.ObjectType_Int))
          {
            _fieldBodyDimension.LoadData(data.BodyDimension);
          }
          else
          {
            _fieldBodyDimension = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpatialCube, Business.Objects.SpatialCube>(SessionInstance, data.BodyDimension, this, false);
          }
        }
        else
        {
          // Data without a body dimension clears the child, so BodyDimension then returns null.
          _fieldBodyDimension = null;
        }
        // Set only after both children are settled, so a true value means the scalar values and
        // the children come from the same load.
        IsLoaded = true;
      }

    }
    /// <summary>
    /// Intentionally does nothing here; values change only through LoadData or deserialization.
    /// </summary>
    public override void Reload()
    {
    }

    /// <summary>
    /// Contains a restriction element, that is used within the restriction table  of the station type, in order to express the station software version dependent behavior.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains a restriction element, that is used within the restriction table  of the station type, in order to express the station software version dependent behavior.")]
    [System.ComponentModel.DefaultValue(0)]
    public int SubId
    {
      get
      {
        return _fieldSubId;
      }
    }

    /// <summary>
    /// Offset of the conveyor system.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the conveyor system.")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d Offset
    {
      get
      {
        return _fieldOffset;
      }
    }

    /// <summary>
    /// Dimension of the conveyor system
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dimension of the conveyor system")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpatialCube BodyDimension
    {
      get
      {
        return _fieldBodyDimension;
      }
    }

    /// <summary>
    /// Category of the conveyor system
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Category of the conveyor system")]
    [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterConveyorSystemCategory.Undefined)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterConveyorSystemCategory Category
    {
      get
      {
        return _fieldCategory;
      }
    }

    /// <summary>
    /// Determines the count of sections (single conveyor belts) of the conveyor system in one lane.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the count of sections (single conveyor belts) of the conveyor system in one lane.")]
    [System.ComponentModel.DefaultValue(3)]
    public int SectionCount
    {
      // Returns the initializer value 3 until data has been loaded.
      get
      {
        return _fieldSectionCount;
      }
    }

    /// <summary>
    /// The length of the input buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length of the input buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits")]
    [System.ComponentModel.DefaultValue(0)]
    public double InputBufferLength
    {
      get
      {
        return _fieldInputBufferLength;
      }
    }

    /// <summary>
    /// The length of the output buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length of the output buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits")]
    [System.ComponentModel.DefaultValue(0)]
    public double OutputBufferLength
    {
      get
      {
        return _fieldOutputBufferLength;
      }
    }
    /// <summary>
    /// Not modelled or stored locally. Each read makes a remote call with this object's OID, parent
    /// id and server object id. Without a session the getter returns 0 without calling anything. If
    /// the retry loop ends without a successful call, the getter also returns 0.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public System.Int32 ConveyorLaneCount
    {
      get
      {
        System.Int32 retVal = default(System.Int32);
        int nRetryCount = 0;
        if (SessionInstance == null)
        {
          return retVal;
        }
        // The lock is held for the whole retry sequence, including the remote calls, so other code
        // locking LockObject waits until the read finishes.
        lock(LockObject)
        {
          // Loop exit depends on the helpers below advancing nRetryCount through the ref
          // parameter, or on a successful call reaching the break.
          while(nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the session is still initializing, the remote call is tried even if the
              // service is not marked alive.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
              }
              else
              {
                retVal = GetChannel().get_ConveyorLaneCount_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                // A successful call marks the service alive again, so the next read goes straight
                // to the remote call.
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              // Communication and socket failures go to HandleCommunicationError, which receives
              // the shared retry counter. Every other exception is logged and rethrown at once
              // without a retry.
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
            }
            catch(System.Exception ex)
            {
              Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem:int ConveyorLaneCount: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        return retVal;
      }
    }
    /// <summary>
    /// Asks SessionManager for the channel typed as IStaticPrinterConveyorSystem, keyed by its
    /// interface name string and the current session. It does this on every call.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticPrinterConveyorSystem GetChannel()
    {
       return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticPrinterConveyorSystem>("IStaticPrinterConveyorSystem", SessionInstance);
    }
    /// <summary>
    /// Exposes the same channel that ConveyorLaneCount uses, for code that only knows the IProxy
    /// interface.
    /// </summary>
    System.Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Widens the int to long and forwards the call. Every Int32 value fits, so both overloads
    /// behave the same.
    /// </summary>
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int32 nOid)
    {
      return FindObject( (long) nOid);
    }
    /// <summary>
    /// Public wrapper around InternalFindObject. The start message is written only when debug
    /// logging is on, but the outcome is logged in finally on every call. When an exception is
    /// thrown, retVal is still null, so "did not find" is logged before the exception propagates.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int64 nOid)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticPrinterConveyorSystem[{1}]:FindObject({0})", nOid, OID_Long);
      }
      try
      {
        retVal = InternalFindObject(nOid);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name,OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
        }
      }
      return retVal;
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int32 nOid)
    {
      return FindObjectDeep( (long) nOid);
    }
    /// <summary>
    /// Same wrapper pattern as FindObject, but around the deep search, which also looks into Offset
    /// and BodyDimension.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int64 nOid)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticPrinterConveyorSystem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      try
      {
          retVal = InternalFindObjectDeep(nOid);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name,OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
        }
      }
      return retVal;
    }
    /// <summary>
    /// A null dictionary is rejected before anything is logged. The internal override in this class
    /// adds nothing, so the count logged in finally is whatever the caller's dictionary already
    /// held.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      if (dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticPrinterConveyorSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long);
      }
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long, dictServerObjects.Count );
      }
    }
    /// <summary>
    /// Rejects a null list. The internal override here is empty, so the caller's list comes back
    /// unchanged.
    /// </summary>
    public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(System.Int32 nServerObjectId)
    {
      return FindServerObject( (long) nServerObjectId);
    }
    /// <summary>
    /// Logging wrapper around InternalFindServerObject, following the same pattern as FindObject.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(System.Int64 nServerObjectId)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticPrinterConveyorSystem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      try
      {
        retVal = InternalFindServerObject(nServerObjectId);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name,OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
        }
      }
      return retVal;
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override System.Boolean IsReferencedInHierarchy(System.Int32 nOid)
    {
      return IsReferencedInHierarchy( (long) nOid);
    }
    /// <summary>
    /// Logging wrapper around InternalIsReferencedInHierarchy. If the inner call throws, finally
    /// logs false, the default, before the exception is rethrown.
    /// </summary>
    public override System.Boolean IsReferencedInHierarchy(System.Int64 nOid)
    {
      System.Boolean retVal = default(System.Boolean);
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticPrinterConveyorSystem[{1}]:IsReferencedInHierarchy({0})", nOid,OID_Long);
      }
      try
      {
        retVal = InternalIsReferencedInHierarchy(nOid);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal,OID_Long);
      }
      return retVal;
    }
    /// <summary>
    /// Only the first property entry of the operation is used. Its id and value go to OnCustomUndo,
    /// and the returned value is written back into that same entry. No field of this class is
    /// changed here.
    /// </summary>
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty objectProperty = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = objectProperty.Id;
      System.Object value = objectProperty.Value;
      value = OnCustomUndo(id,value);
      objectProperty.Value = value;
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
    {
      return InternalFindObject( (long) nOid);
    }
    /// <summary>
    /// Shallow search: it matches this object's own OID, then defers to OnInternalFindObject. It
    /// never looks into Offset or BodyDimension.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObject(nOid);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
    {
      return InternalFindObjectDeep( (long) nOid);
    }
    /// <summary>
    /// Depth-first search in a fixed order: this object, Offset, Offset's descendants,
    /// BodyDimension, its descendants, then the OnInternalFindObjectDeep hook. The first match
    /// wins. For example, a lookup for BodyDimension's OID still walks the whole offset subtree
    /// first.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int64 nOid)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
        if (OID_Long == nOid)
        {
          return this;
        }
        if(_fieldOffset != null)
        {
          if(_fieldOffset.OID_Long == nOid)
          {
            return _fieldOffset;
          }
          // The child is cast to InternalIObject so the search can use the internal deep search
          // instead of the logging public one.
          retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOffset).InternalFindObjectDeep(nOid);
          if (retVal != null)
          {
            return retVal;
          }
        }
        if(_fieldBodyDimension != null)
        {
          if(_fieldBodyDimension.OID_Long == nOid)
          {
            return _fieldBodyDimension;
          }
          retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBodyDimension).InternalFindObjectDeep(nOid);
          if (retVal != null)
          {
            return retVal;
          }
        }
        retVal = OnInternalFindObjectDeep(nOid);
        return retVal;
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
    {
      return InternalFindServerObject( (long) nServerObjectId);
    }
    /// <summary>
    /// Unlike the object searches, it never returns this instance. It asks Offset, then
    /// BodyDimension, then OnInternalFindServerObject, and stops at the first non-null result.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int64 nServerObjectId)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
        if(_fieldOffset != null)
        {
          retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOffset).InternalFindServerObject(nServerObjectId);
          if (retVal != null)
          {
            return retVal;
          }
        }
        if(_fieldBodyDimension != null)
        {
          retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBodyDimension).InternalFindServerObject(nServerObjectId);
          if (retVal != null)
          {
            return retVal;
          }
        }
        retVal = OnInternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Contributes no server objects; the dictionary is left untouched.
    /// </summary>
    public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
    }
    /// <summary>
    /// Adds no sub-objects; Offset and BodyDimension are not put into the list here.
    /// </summary>
    public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
    }
    [global::System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
    public override System.Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
    {
      return InternalIsReferencedInHierarchy( (long) nOid);
    }
    /// <summary>
    /// Uses the same order as the deep search but answers only yes or no. It is true when the OID
    /// is this object, a child, or anything below a child; otherwise the
    /// OnInternalIsReferencedInHierarchy hook decides.
    /// </summary>
    public override System.Boolean InternalIsReferencedInHierarchy(System.Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
            return true;
        }
        if(_fieldOffset != null)
        {
            if(_fieldOffset.OID_Long == nOid)
            {
              return true;
            }
            if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOffset).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if(_fieldBodyDimension != null)
        {
            if(_fieldBodyDimension.OID_Long == nOid)
            {
              return true;
            }
            if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBodyDimension).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticPrinterConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
  }
}
