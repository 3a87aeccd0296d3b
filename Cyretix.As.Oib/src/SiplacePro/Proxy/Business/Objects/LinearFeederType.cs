/*
 * Client-side proxy for a linear feeder type held by a remote service. It keeps a local copy of
 * the feeder's geometry, track and capability values, fills that copy from a data contract, and
 * forwards a few queries to the service. Instances are built by fetching one OID or path, by
 * copying a supplied contract, or in batches through LoadObjects, which reuses cached instances
 * first. Each remote call loops up to the session's retry limit, runs a liveness check while the
 * service is marked down, and hands socket and communication errors to a shared helper. LoadData
 * registers the object in the session cache and builds three child lists that the lookup methods
 * walk.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using CData=Cyretix.As.Oib.SiplacePro.Contracts.Data;
  using CService=Cyretix.As.Oib.SiplacePro.Contracts.Service;

  /// <summary>
  /// Feeder type with properties and methods that support positioning feeders and strips on feeder tables with linear locations.
  /// </summary>
  [Serializable]
  public sealed class LinearFeederType : StaticObjectBase, ILinearFeederType, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields ================================================================

    /// <summary>
    /// This field and the other plain value fields below are assigned in only three places: their
    /// initializers, LoadData and IUndo.Undo. The public getters are therefore read-only views of
    /// the last loaded or undone value, and reading them never contacts the server.
    /// </summary>
    private FeederSpecies _fieldSpecies;

    /// <summary>
    /// Starts at 272, the same value as the property's DefaultValue attribute. An instance built by
    /// the default constructor reports this value until LoadData overwrites it.
    /// </summary>
    private double _fieldOffsetTrayTeachingToolY = 272;

    private int _fieldReserveResources;

    private FeederSubclass _fieldSubclass;

    private int _fieldCode;

    private double _fieldValidReserveWidth;

    /// <summary>
    /// The initial 6 matches the DefaultValue on TrackStep. LoadData and Undo store whatever value
    /// they receive and do not check it against the property's RangeValue of 3 to 6.
    /// </summary>
    private int _fieldTrackStep = 6;

    /// <summary>
    /// The initial 6 matches the DefaultValue on TrackCount. LoadData copies the server value
    /// without testing it against the 0 to 120 RangeValue.
    /// </summary>
    private int _fieldTrackCount = 6;

    /// <summary>
    /// Null until LoadData runs. Each LoadData call assigns a brand-new list, so a list reference
    /// obtained earlier keeps its old contents and does not see the new ones.
    /// </summary>
    private ListProxy<Point3d> _fieldReserveLocations;

    private ListProxy<LinearReserveType> _fieldAllowedLinearReserveTypes;

    /// <summary>
    /// ToReserveType reads only the first element of this list. When the list is empty, that method
    /// returns null.
    /// </summary>
    private ListProxy<LinearFixedReserve> _fieldLinearFixedReserves;

    /// <summary>
    /// Stored as the contract's integer cast to the enum. A C# enum cast accepts any integer, so a
    /// server value with no named member is kept as it is rather than rejected.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;

    private double _fieldOffsetHole1Hole2X;

    private double _fieldOffsetHole1Hole2Y;

    private double _fieldSizeY;

    private double _fieldSizeZ;

    private double _fieldSizeX;

    private double _fieldOffsetZeroPointX;

    private double _fieldOffsetZeroPointY;

    private double _fieldOffsetZeroPointZ;

    private bool _fieldHasTrackStep;

    /// <summary>
    /// Color is a struct, so before any load this holds default(Color) and never null.
    /// </summary>
    private System.Drawing.Color _fieldColor;

    private bool _fieldSupports0201;

    private int _fieldFeederGroup;

    /// <summary>
    /// Defaults to Feeder, the same value as the DeviceSpecies property's DefaultValue, until
    /// LoadData or Undo changes it.
    /// </summary>
    private DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;

    private FeederGeneration _fieldFeederGeneration;

    private double _fieldStaticCollisionBorderZ;

    /// <summary>
    /// True by default, matching the AllowSetupByOptimizer DefaultValue, so an unloaded instance
    /// reports true.
    /// </summary>
    private bool _fieldAllowSetupByOptimizer = true;

    private bool _fieldSupports01005;

    private int _fieldBlockedTracksRight;

    private bool _fieldSupports03015;

    /// <summary>
    /// Defaults to FixByOptimizer, matching its DefaultValue, until LoadData or Undo sets it.
    /// </summary>
    private PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;

    #endregion
    #region Constructor ===========================================================

    /// <summary>
    /// Default constructor. Not to be used in normal application code unless you have special cases. Normally not to be used concurrent with serialization. User is responsible for proper identification of object.
    /// </summary>
    public LinearFeederType() : base()
    {
      // No server load happens here, so the object is marked loaded immediately. Its fields keep
      // their initializer values and the three list fields stay null until LoadData is called.
      IsLoaded = true;
    }

    /// <summary>
    /// This constructor will try to load the object with the end key provided from the server
    /// </summary>
    internal LinearFeederType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      // Fetches by numeric OID with retries. On success, LoadData fills the fields and caches this
      // instance. If the retry limit is reached without a successful call, the constructor returns
      // with the fields unfilled and no exception.
      Load(nOid);
    }

    /// <summary>
    /// This constructor will try to load the object with the key path provided from the server
    /// </summary>
    internal LinearFeederType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      // Same as the OID constructor but keyed by path, through Load(string), which has its own
      // retry loop.
      Load(strPath);
    }

    /// <summary>
    /// This constructor will take given CDataObject, populate Proxy (client) object with that data, and assign the session. 
    /// </summary>
    /// <param name="data">Data contract that contains data about the object</param>
    /// <param name="session">Session object to be assined to the Proxy (client) after loading data.</param>
    internal LinearFeederType(CData.Business.Objects.LinearFeederType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      // No server round trip: the caller's contract is copied in directly. LoadData may rewrite
      // the contract's OID_Long in place when it is a mapped negative id.
      LoadData(data);
    }

    /// <summary>
    /// This constructor will take given CDataObject, populate Proxy (client) object with that data, and assign the session. 
    /// </summary>
    /// <param name="data">Data contract that contains data about the object</param>
    /// <param name="session">Session object to be assined to the Proxy (client) after loading data.</param>
    internal LinearFeederType(CData.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      // This is a direct cast, so a contract of any other derived type throws InvalidCastException
      // here. LoadDataFromBase, by contrast, silently skips such input.
      LoadData((CData.Business.Objects.LinearFeederType)data);
    }


    /// <summary>
    /// Batch loader that returns a map from OID to instance. It serves cached objects first and
    /// fetches the rest in a single LoadMultiple call. The caller's list is changed in place:
    /// cached ids are removed, so afterwards it holds only the ids that were sent to the server.
    /// </summary>
    internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) {
        // Capacity is sized for the full request because both cached and freshly fetched objects
        // are added to this one map.
        var colDic = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
        Dictionary<long, CData.Business.Objects.LinearFeederType> colServer = null;
        var attempts = 0;
        foreach (var id in idsOfObjects) {
          // The as cast yields null both for a missing cache entry and for a cached object of
          // another type. Both cases are then requested from the server.
          var obj = session.ObjectCache.GetServerObject(id) as LinearFeederType;
          if(obj!=null) {
            // If an id appears twice in the input and is cached, the second Add throws
            // ArgumentException because the key already exists.
            colDic.Add(id, obj);
          }
        }
        // Removal runs in a separate loop because removing from idsOfObjects while enumerating it
        // would invalidate the enumerator. Example: ids [10, 11, 12] with 11 cached leave [10, 12]
        // for the server. List.Remove drops only the first occurrence of an id.
        foreach(var kv in colDic) {
          idsOfObjects.Remove(kv.Key);
        }
        // Every id was found in the cache, so no channel call and no liveness check are needed.
        if(idsOfObjects.Count==0) return colDic;
        // The loop ends only on a break after a successful call, on a rethrown exception, or when
        // the helpers change attempts through the ref argument. Nothing inside the loop body
        // increments it directly.
        while (attempts < session.MaxNumberOfRetryAttempts)
        {
          try
          {
            // While the service is flagged down and the session is not initializing, this pass
            // only runs the liveness check and gives it the attempt counter by reference. The
            // actual load is tried on a later pass.
            if (!session.IsServiceAlive && !session.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(session, ref attempts);
            }
            else
            {
              // This method is static, so the channel is requested from SessionManager with the
              // session passed in, rather than through the instance GetChannel.
              colServer = SessionManager.GetChannel<CService.Business.Objects.ILinearFeederType>("ILinearFeederType", session).LoadMultiple(idsOfObjects);
              // Marks the service alive so that later calls made through this session skip the
              // forced check.
              session.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException ce)
          {
            // Communication and socket errors are not rethrown here. The loop simply runs again
            // with whatever attempts value the helper leaves.
            ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, session);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attempts, se, session);
          }
          catch(Exception ex)
          {
            // Any other error is logged and rethrown unchanged, which ends the batch without
            // returning a partial result.
            Logger.DoLog("LinearFeederType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        // colServer is null when the retries ran out without a successful call. The method then
        // returns only the cached objects and raises no error.
        if(colServer!=null) {
          foreach (KeyValuePair<long, CData.Business.Objects.LinearFeederType> d in colServer)
          {
            // Null contract values are skipped, so that OID simply has no entry in the result.
            if (d.Value != null)
            {
            // The data constructor runs LoadData, which also adds the new instance to the
            // session's named-object cache before it is placed in the result.
            var obj = new LinearFeederType(d.Value, session);
            colDic.Add(d.Key, obj);
            }
          }
        }
        return colDic;
      }



    #endregion

    #region Load/Setup Data =======================================================

    /// <summary>
    /// Fetches this object's contract by numeric OID and hands it to LoadData. It holds LockObject
    /// for the whole retry loop, so other locked members of this instance wait until it finishes.
    /// </summary>
    private void Load(long nOid)
    {
      // This counter is passed to the helpers by reference and is the only thing that bounds the
      // loop.
      int nAttempts = 0;
      lock (LockObject)
      {
        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Same gating as elsewhere: while the service is flagged down and the session is not
            // initializing, only a liveness check runs in this pass.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
            }
            else
            {
              // LoadData runs inside the try block, so an exception thrown while copying the data
              // is also routed through the catch clauses below.
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
          }
          catch(Exception ex)
          {
            // Errors other than communication and socket errors are logged with the method name
            // and rethrown, so retrying stops at once.
            Logger.DoLog("LinearFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Loads by path. Unlike the OID form, it calls the service on every pass without the liveness
    /// check and relies only on the error handlers and the retry limit.
    /// </summary>
    private void Load(string strPath)
    {
      int nAttempts = 0;
      lock (LockObject) {
        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
          try {
            // LoadNi takes the path string. The returned contract goes through the same LoadData
            // used by every other way of creating an instance.
            LoadData(GetChannel().LoadNi(strPath));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException ex) {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog("LinearFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Used by the factory method that creates objects of the hierarchy.
    /// </summary>
    /// <param name="data">Data contract that contains data about the object.</param>
    ///
    internal override void LoadDataFromBase(CData.Architecture.BaseClasses.ObjectBase data)
    {
      // The as cast returns null for a contract of another type, so the method does nothing
      // instead of throwing.
      var objThis = data as CData.Business.Objects.LinearFeederType;
      if (objThis != null)
        LoadData(objThis);
    }

    /// <summary>
    /// Central copy step used by the constructors, the batch loader and Reload. It copies each
    /// scalar from the contract, registers this instance in the session cache, rebuilds the three
    /// lists and finally calls OnLoadDataComplete. It runs under LockObject, so concurrent loads of
    /// one instance happen one after another.
    /// </summary>
    internal void LoadData(CData.Business.Objects.LinearFeederType data)
    {
      lock (LockObject) {
        // Logging happens before the early return, so loads that are skipped still appear in the
        // log.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LinearFeederType with OID: {0}", data.OID_Long);
        // Once an instance is both loaded and a resource object, any later call returns here
        // without touching a field, and the data passed in is dropped.
        if( IsLoaded && IsResourceObject ) return;
        // Cleared while copying. If an exception stops the copy partway, IsLoaded stays false.
        IsLoaded = false;
        // A negative OID is looked up in the session's OID map and, if found, replaced in the
        // contract itself. Example: a contract with OID -4 and MapOids[-4] = 9001 is stored as
        // 9001, and the caller's contract now carries 9001 too.
        if(data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        SetOid(data.OID_Long);

        // The base class copies its own part of the contract before the type-specific fields below
        // are set.
        base.LoadData(data);
        // Enum-typed fields arrive as integers in the contract and are cast without any range
        // check. An unknown number is kept as an unnamed enum value.
        _fieldSpecies = (FeederSpecies)data.Species_Int;
        _fieldReserveResources = data.ReserveResources;
        _fieldSubclass = (FeederSubclass)data.Subclass_Int;
        _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
        _fieldCode = data.Code;
        _fieldValidReserveWidth = data.ValidReserveWidth;
        _fieldTrackStep = data.TrackStep;
        _fieldTrackCount = data.TrackCount;
        _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
        _fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
        _fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
        _fieldSizeY = data.SizeY;
        _fieldSizeZ = data.SizeZ;
        _fieldSizeX = data.SizeX;
        _fieldOffsetZeroPointX = data.OffsetZeroPointX;
        _fieldOffsetZeroPointY = data.OffsetZeroPointY;
        _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
        _fieldHasTrackStep = data.HasTrackStep;
        _fieldColor = data.Color;
        _fieldSupports0201 = data.Supports0201;
        _fieldFeederGroup = data.FeederGroup;
        _fieldDeviceSpecies = (DeviceSpecies)data.DeviceSpecies_Int;
        _fieldFeederGeneration = (FeederGeneration)data.FeederGeneration_Int;
        _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
        _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
        _fieldSupports01005 = data.Supports01005;
        _fieldBlockedTracksRight = data.BlockedTracksRight;
        _fieldSupports03015 = data.Supports03015;
        _fieldPickupSequenceHandling = (PickupSequenceHandling)data.PickupSequenceHandling_Int;


        SetAsResourceObject();
        // The instance is cached under the OID set just above, which is already remapped if it was
        // negative, so lookups by that key find this object.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

        _fieldReserveLocations = new ListProxy<Point3d>(SessionInstance, this, false, false);
        // A null collection in the contract leaves the list empty rather than null, so after a
        // load the property always returns a list.
        if(data.ReserveLocations!=null) {
          foreach(var oi in data.ReserveLocations) {
            // Point items are created or reused through the non-server helper, which also receives
            // the owning list.
            var item = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, oi, _fieldReserveLocations);
            _fieldReserveLocations.AddInternal(item);
          }
        }
        _fieldAllowedLinearReserveTypes = new ListProxy<LinearReserveType>(SessionInstance, this, false, false);
        if(data.AllowedLinearReserveTypes!=null) {
          foreach(var oi in data.AllowedLinearReserveTypes) {
            // Reserve types are resolved through GetOrCreateStatic without the owning list, unlike
            // the point and fixed-reserve items.
            var item = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, oi);
            _fieldAllowedLinearReserveTypes.AddInternal(item);
          }
        }
        _fieldLinearFixedReserves = new ListProxy<LinearFixedReserve>(SessionInstance, this, false, false);
        if(data.LinearFixedReserves!=null) {
          foreach(var oi in data.LinearFixedReserves) {
            // Fixed reserves use the same non-server helper as the points and are tied to their
            // owning list.
            var item = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve, LinearFixedReserve>(SessionInstance, oi, _fieldLinearFixedReserves);
            _fieldLinearFixedReserves.AddInternal(item);
          }
        }

        // Tags the object with its concrete type only after all data and lists are in place.
        UpdateObjectType(ObjectType.LinearFeederType);

        // The hook runs while the lock is still held and before IsLoaded becomes true. Overrides
        // therefore see the complete data while the loaded flag still reads false.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }


    // Reload this object
    public override void Reload()
    {
      // Re-fetches by the current OID with the usual retry gating and passes the result to
      // LoadData. Because of LoadData's early return, an instance that is already a loaded
      // resource object keeps its old values.
      int nAttempts = 0;
      lock (LockObject)
      {
      while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
          }
          else
          {
            // Fetched by numeric OID, the same call that Load(long) uses.
            CData.Business.Objects.LinearFeederType data = GetChannel().LoadNi_Long(OID_Long);
            LoadData(data);
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }
        catch (CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog("LinearFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
      }
    }

    #endregion

    #region Properties =============================================================

    /// <summary>
    /// Every property from here down to PickupSequenceHandling is a plain getter over a cached
    /// field and makes no server call. The attributes carry metadata such as defaults and ranges,
    /// and the getters do not check any of them.
    /// </summary>
    [DefaultValue(FeederSpecies.Undefined)]
    [Documentation(@"Read-only.  Categorization of feeder types that subdivides SubClass.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public FeederSpecies Species
    {
      get { return _fieldSpecies; }
    }


    [DefaultValue(0)]
    [Documentation(@"Tracks that the Linear Feeder provides for Reserves (e.g. 6 Tracks)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int ReserveResources
    {
      get { return _fieldReserveResources; }
    }


    [DefaultValue(FeederSubclass.Undefined)]
    [Documentation(@"Read only. Generic category of available feeder, which is further subdivided by Species.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public FeederSubclass Subclass
    {
      get { return _fieldSubclass; }
    }


    [DefaultValue(272)]
    [Documentation(@"Read-only.  Calculates a pickup location y value relative to feeder origin")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetTrayTeachingToolY
    {
      get { return _fieldOffsetTrayTeachingToolY; }
    }


    [DefaultValue(0)]
    [Documentation(@"Read-only.  Required for backward compatibility with the Line Computer.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int Code
    {
      get { return _fieldCode; }
    }


    [DefaultValue(0)]
    [Documentation(@"Read-only.  Reserve width (in mm) associated with a linear feeder.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double ValidReserveWidth
    {
      get { return _fieldValidReserveWidth; }
    }


    /// <summary>
    /// Returns the stored value even when it lies outside the 3 to 6 RangeValue, because nothing in
    /// this class enforces that range.
    /// </summary>
    [DefaultValue(6)]
    [Documentation(@"Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [RangeValue(3, 6)]
    public int TrackStep
    {
      get { return _fieldTrackStep; }
    }


    /// <summary>
    /// Read-only.  Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).
    /// </summary>
    [Documentation(@"Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<Point3d> ReserveLocations
    {
      // Returns null before LoadData has run, for example on an object built with the default
      // constructor. After a load it is never null.
      get { return _fieldReserveLocations; }
    }


    [Documentation(@"Read-only link to a list of available LinearReserveTypes.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"LinearReserveType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<LinearReserveType> AllowedLinearReserveTypes
    {
      get { return _fieldAllowedLinearReserveTypes; }
    }


    [DefaultValue(6)]
    [Documentation(@"Read only. Number of tracks that the feeder will occupy.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [RangeValue(0, 120)]
    public int TrackCount
    {
      get { return _fieldTrackCount; }
    }


    /// <summary>
    /// Read-only.  Link to associated linear fixed reserves.
    /// </summary>
    [Documentation(@"Link to associated linear fixed reserves.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"LinearFixedReserve", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<LinearFixedReserve> LinearFixedReserves
    {
      // Follows the same null-before-load rule as the other two list properties. ToReserveType
      // reads the first element of this list.
      get { return _fieldLinearFixedReserves; }
    }


    [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
    [Documentation(@"Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
    {
      get { return _fieldBaseTypeID; }
    }


    [DefaultValue(0)]
    [Documentation(@"Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetHole1Hole2X
    {
      get { return _fieldOffsetHole1Hole2X; }
    }


    [DefaultValue(0)]
    [Documentation(@"Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetHole1Hole2Y
    {
      get { return _fieldOffsetHole1Hole2Y; }
    }


    [DefaultValue(0)]
    [Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeY
    {
      get { return _fieldSizeY; }
    }


    [DefaultValue(0)]
    [Documentation(@"Read only. Z dimensions (height) of an object.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeZ
    {
      get { return _fieldSizeZ; }
    }


    [DefaultValue(0)]
    [Documentation(@"X dimension of an object (in mm's).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeX
    {
      get { return _fieldSizeX; }
    }


    [DefaultValue(0)]
    [Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZeroPointX
    {
      get { return _fieldOffsetZeroPointX; }
    }


    [DefaultValue(0)]
    [Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZeroPointY
    {
      get { return _fieldOffsetZeroPointY; }
    }


    [DefaultValue(0)]
    [Documentation(@"Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZeroPointZ
    {
      get { return _fieldOffsetZeroPointZ; }
    }


    [DefaultValue(false)]
    [Documentation(@"Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool HasTrackStep
    {
      get { return _fieldHasTrackStep; }
    }


    [Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public System.Drawing.Color Color
    {
      // Because Color is a struct, this never returns null. Before a load it returns
      // default(Color).
      get { return _fieldColor; }
    }


    [DefaultValue(false)]
    [Documentation(@"Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Supports0201
    {
      get { return _fieldSupports0201; }
    }


    [DefaultValue(0)]
    [Documentation(@"Determines the group of alternative feeders")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int FeederGroup
    {
      get { return _fieldFeederGroup; }
    }


    [DefaultValue(DeviceSpecies.Feeder)]
    [Documentation(@"Marks special devices, which are modeled as feeder types, like reject conveyors or dip modules")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public DeviceSpecies DeviceSpecies
    {
      get { return _fieldDeviceSpecies; }
    }


    [DefaultValue(FeederGeneration.Standard)]
    [Documentation(@"Read-only.  Feeder generation")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public FeederGeneration FeederGeneration
    {
      get { return _fieldFeederGeneration; }
    }


    [DefaultValue(0)]
    [Documentation(@"Border which the feeder is standing into the machine in mm's.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [RangeValue(0, 500)]
    public double StaticCollisionBorderZ
    {
      get { return _fieldStaticCollisionBorderZ; }
    }


    [DefaultValue(true)]
    [Documentation(@"Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool AllowSetupByOptimizer
    {
      get { return _fieldAllowSetupByOptimizer; }
    }


    [DefaultValue(false)]
    [Documentation(@"Marks a Feeder Type as part of the 01005 advanced technology")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Supports01005
    {
      get { return _fieldSupports01005; }
    }


    [DefaultValue(0)]
    [Documentation(@"Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int BlockedTracksRight
    {
      get { return _fieldBlockedTracksRight; }
    }


    [DefaultValue(false)]
    [Documentation(@"Marks a Feeder Type as part of the 03015 advanced technology")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Supports03015
    {
      get { return _fieldSupports03015; }
    }


    [DefaultValue(PickupSequenceHandling.FixByOptimizer)]
    [Documentation(@"Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public PickupSequenceHandling PickupSequenceHandling
    {
      get { return _fieldPickupSequenceHandling; }
    }

    /// <summary>
    /// Unlike the other properties, every read of this one is a remote call rather than a cached
    /// field, and it blocks on LockObject.
    /// </summary>
    [Model(false)]
    public bool HasCombinableReserves {
      get {
        var nAttempts = 0;
        var retVal = false;
        // Without a session the service is not contacted and the property returns false.
        if(SessionInstance!=null) {
          lock(LockObject) {
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                }
                else {
                  // Only a successful call sets retVal. If the retries run out, it stays false,
                  // which a caller cannot tell apart from a real false answer.
                  retVal = GetChannel().get_HasCombinableReserves_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
              }
              catch(Exception ex)
              {
                // Errors other than transport errors are logged and rethrown, which aborts the
                // property read.
                Logger.DoLog("LinearFeederType:bool HasCombinableReserves: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
        }
        return retVal;
      }
    }


    #endregion
    #region Methods ================================================================

    #region GetSize

    /// <summary>
    /// X dimension of an object (in mils).
    /// Y dimension (e.g., width) of an object (in mils).
    /// Z dimensions (height) of an object.
    /// </summary>
    public void GetSize(out double pdX, out double pdY, out double pdZ)
    {
      // The outer try only logs and rethrows. Transport errors are handled inside by the retry
      // loop and reach this catch only if a helper throws.
      try
      {
        // The temporaries receive the service's out values. The out parameters are zeroed first
        // because C# requires every out parameter to be definitely assigned before the method
        // returns.
        double pdX_temp = 0;
        double pdY_temp = 0;
        double pdZ_temp = 0;
        pdX = 0;
        pdY = 0;
        pdZ = 0;
        int nAttempts = 0;
        lock (LockObject)
        {
          while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
              }
              else
              {
                // Sizes come from the server, not from the cached SizeX, SizeY and SizeZ fields,
                // so the result reflects what the service reports at call time.
                GetChannel().GetSize_Long(OID_Long, out pdX_temp, out pdY_temp, out pdZ_temp);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
          }
        }
        // Copied after the lock is released. If every attempt failed, the zero temporaries are
        // returned without an error. The double casts leave the values unchanged.
        pdX = (double)pdX_temp;
        pdY = (double)pdY_temp;
        pdZ = (double)pdZ_temp;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion

    #region GetOffsetHole1Hole2

    /// <summary>
    /// Offset Hole 1, Hole 2 (mils).
    /// </summary>
    public void GetOffsetHole1Hole2(out double pdX, out double pdY)
    {
      // Same structure as GetSize with two outputs: both are zeroed first, filled from the server
      // on success, and left at 0 and 0 if every attempt fails.
      try
      {
        double pdX_temp = 0;
        double pdY_temp = 0;
        pdX = 0;
        pdY = 0;
        int nAttempts = 0;
        lock (LockObject)
        {
          while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
              }
              else
              {
                // Server-side values, independent of the cached OffsetHole1Hole2X and
                // OffsetHole1Hole2Y fields.
                GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out pdX_temp, out pdY_temp);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
          }
        }
        // Reached with zeros when the retry limit is hit without a successful call.
        pdX = (double)pdX_temp;
        pdY = (double)pdY_temp;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion

    #region GetOffsetZeroPoint

    /// <summary>
    /// Zero Point Offset X (mils).
    /// Zero Point Offset Y (mils).
    /// Zero Point Offset Z (mills).
    /// </summary>
    public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
    {
      // Same pattern as GetSize for the zero-point offsets: all three outputs are zeroed first and
      // stay 0 if no call succeeds.
      try
      {
        double pdX_temp = 0;
        double pdY_temp = 0;
        double pdZ_temp = 0;
        pdX = 0;
        pdY = 0;
        pdZ = 0;
        int nAttempts = 0;
        lock (LockObject)
        {
          while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
              }
              else
              {
                // Reads the offsets from the server rather than from the cached OffsetZeroPoint
                // fields.
                GetChannel().GetOffsetZeroPoint_Long(OID_Long, out pdX_temp, out pdY_temp, out pdZ_temp);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
            }
          }
        }
        pdX = (double)pdX_temp;
        pdY = (double)pdY_temp;
        pdZ = (double)pdZ_temp;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion

    #region GetToken ==============================================================

    /// <summary>
    /// Each call asks SessionManager for the ILinearFeederType channel of this instance's session.
    /// Nothing is stored on the object, so every remote call in this class goes through this
    /// lookup.
    /// </summary>
    private CService.Business.Objects.ILinearFeederType GetChannel()
    {
      return SessionManager.GetChannel<CService.Business.Objects.ILinearFeederType>("ILinearFeederType", SessionInstance);
    }

    #endregion

    #region Implements IProxy =====================================================

    /// <summary>
    /// Returns proxy object if one exists
    /// </summary>
    /// <returns>Returns null if no proxy exists</returns>
    object IProxy.GetProxy()
    {
      // Returns the service channel for this object's session as the proxy object.
      return GetChannel();
    }

    #endregion

    #region FindObject ============================================================

    /// <summary>
    /// Implements IObject::FindObject()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // An int OID widens to long without loss, so this and the other obsolete int overloads just
      // forward to their long versions.
      return this.FindObject((long)nOid);
    }

    /// <summary>
    /// Implements IObject::FindObject()
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject objReturn = null;
      if (Logger.IsDebugEnabled)
      {
        // The start message is logged only at debug level. The result message in the finally block
        // is logged on every call.
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }

      try
      {
        // InternalFindObject checks this object's own OID first and then the base-class sub-object
        // search.
        objReturn = InternalFindObject(nOid);
        return objReturn;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The finally block also runs when an exception escapes. In that case objReturn is still
        // null, so a failed lookup logs "did not find" after the error entry.
        if (objReturn != null)
        {
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, ToString());
        }
        else 
        {
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }
    }

    #endregion

    #region FindObjectDeep ========================================================

    /// <summary>
    /// Implements IObject::FindObjectDeep()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return this.FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Implements IObject::FindObjectDeep()
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      IObject objReturn = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
      }

      try
      {
        // The deep form also walks the three child lists; InternalFindObjectDeep sets the order.
        objReturn = InternalFindObjectDeep(nOid);
        return objReturn;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objReturn != null)
        {
          Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, ToString());
        }
        else 
        {
          Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
        }
      }
    }

    #endregion

    #region GetChildServerObjects ========================================================

    /// <summary>
    /// Implements IObject::GetChildServerObjects()
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // Checked before the try, so a null dictionary throws without the error log. It has to be
      // non-null because the finally block reads its Count.
      if (dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
      }

      try
      {
        // InternalGetChildServerObjects is empty for this type, so the dictionary comes back
        // unchanged and the logged count is its size on entry.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
      }
    }

    #endregion
    #region GetChildSubObjects ===================================================

    /// <summary>
    /// The null check comes before the try, as in GetChildServerObjects. The internal method adds
    /// nothing for this type, so the list is returned exactly as passed.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects"); 
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
    #region FindServerObject ==================================================

    /// <summary>
    /// Implements IObject::FindServerObject()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return this.FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Implements IObject::FindServerObject()
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject objReturn = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      }

      try
      {
        // Searches server objects: this object first, then each child list, then the hook.
        objReturn = InternalFindServerObject(nServerObjectId);
        return objReturn;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objReturn != null)
        {
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, ToString());
        }
        else 
        {
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }
    }

    #endregion

    #region IsReferencedInHierarchy ========================================================

    /// <summary>
    /// Implements IObject::IsReferencedInHierarchy()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return this.IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Implements IObject::IsReferencedInHierarchy()
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      var ret = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
      }

      try
      {
        // ret is assigned only when the internal check returns. If it throws, the finally block
        // logs false.
        ret = InternalIsReferencedInHierarchy(nOid);
        return ret;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, ToString());
      }
    }

    #endregion


    #region UNDO ================================


    /// <summary>
    /// Applies one undo step by swapping values. The field named by the operation's first entry
    /// takes the stored value, and the field's previous value is written back into that entry, so
    /// running the same operation again restores the field. Example: TrackStep is 6 and the entry
    /// holds 3; afterwards TrackStep is 3 and the entry holds 6.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // operation[0] must exist. Any further entries in the operation are ignored.
      var up             = operation[0];
      var propertyId     = up.Id;
      var propertyValue  = up.Value;


      switch (propertyId)
      {
        case PropertyId.LinearFeederType_Species:
        {
          // Each case logs the current value and the incoming value before the swap. An incoming
          // null is logged as null.
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSpecies.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSpecies;
          _fieldSpecies = (FeederSpecies) propertyValue;
          // The old value, boxed in temp, becomes the value written back into the operation at the
          // end of the method.
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_ReserveResources:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReserveResources.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldReserveResources;
          _fieldReserveResources = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Subclass:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSubclass.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSubclass;
          _fieldSubclass = (FeederSubclass) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetTrayTeachingToolY:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetTrayTeachingToolY.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetTrayTeachingToolY;
          // Unboxing requires the exact boxed type. A boxed int or float here throws
          // InvalidCastException, and a null throws NullReferenceException, both before the field
          // is changed.
          _fieldOffsetTrayTeachingToolY = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Code:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCode.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldCode;
          _fieldCode = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_ValidReserveWidth:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldValidReserveWidth.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldValidReserveWidth;
          _fieldValidReserveWidth = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_TrackStep:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldTrackStep.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldTrackStep;
          // TrackStep is set without a range check, so an undo value outside 3 to 6 is stored as
          // given.
          _fieldTrackStep = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_TrackCount:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldTrackCount.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldTrackCount;
          _fieldTrackCount = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetHole1Hole2X:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetHole1Hole2X.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetHole1Hole2X;
          _fieldOffsetHole1Hole2X = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetHole1Hole2Y:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetHole1Hole2Y.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetHole1Hole2Y;
          _fieldOffsetHole1Hole2Y = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_SizeY:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSizeY;
          _fieldSizeY = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_SizeZ:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeZ.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSizeZ;
          _fieldSizeZ = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_SizeX:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSizeX;
          _fieldSizeX = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetZeroPointX:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetZeroPointX;
          _fieldOffsetZeroPointX = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetZeroPointY:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetZeroPointY;
          _fieldOffsetZeroPointY = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_OffsetZeroPointZ:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointZ.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldOffsetZeroPointZ;
          _fieldOffsetZeroPointZ = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_HasTrackStep:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHasTrackStep.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldHasTrackStep;
          _fieldHasTrackStep = (bool) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Color:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldColor;
          // Color is a struct, so a null value cannot be unboxed here and throws.
          _fieldColor = (System.Drawing.Color) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Supports0201:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSupports0201;
          _fieldSupports0201 = (bool) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_FeederGroup:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFeederGroup.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldFeederGroup;
          _fieldFeederGroup = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_DeviceSpecies:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDeviceSpecies.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldDeviceSpecies;
          _fieldDeviceSpecies = (DeviceSpecies) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_FeederGeneration:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFeederGeneration.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldFeederGeneration;
          _fieldFeederGeneration = (FeederGeneration) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_StaticCollisionBorderZ:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStaticCollisionBorderZ.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldStaticCollisionBorderZ;
          _fieldStaticCollisionBorderZ = (double) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_AllowSetupByOptimizer:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldAllowSetupByOptimizer;
          _fieldAllowSetupByOptimizer = (bool) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Supports01005:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSupports01005;
          _fieldSupports01005 = (bool) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_BlockedTracksRight:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldBlockedTracksRight.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldBlockedTracksRight;
          _fieldBlockedTracksRight = (int) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_Supports03015:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldSupports03015;
          _fieldSupports03015 = (bool) propertyValue;
          propertyValue = temp;
          break;
        }
        case PropertyId.LinearFeederType_PickupSequenceHandling:
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPickupSequenceHandling.ToString() + "] Orig Value = [" + (propertyValue==null ? null : propertyValue.ToString() ) + "].", "Undo");
          object temp  = _fieldPickupSequenceHandling;
          _fieldPickupSequenceHandling = (PickupSequenceHandling) propertyValue;
          propertyValue = temp;
          break;
        }
        // Property ids not listed above, including the three collections, go to OnCustomUndo. Its
        // return value becomes the value written back.
        default:
          propertyValue = OnCustomUndo(propertyId, propertyValue);
          break;
      }

      // The write-back happens after every branch, which makes the operation its own inverse for
      // the listed fields.
      up.Value = propertyValue;
    }



    #endregion

    /// <summary>
    /// Implements Object::InternalFindObject()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return this.InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Implements Object::InternalFindObject()
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // A match on this object's own OID wins before any child search.
        if (OID_Long == nOid)
        {
          return this;
        }

        // InternalFindSubObject is the base-class search. This override does not walk the three
        // lists itself, unlike the deep form.
        return InternalFindSubObject(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Implements Object::InternalFindObjectDeep()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return this.InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Implements Object::InternalFindObjectDeep()
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject objReturn = null;
        if (OID_Long == nOid)
        {
          return this;
        }
        // Lists are searched in a fixed order: reserve locations, allowed reserve types, then
        // fixed reserves. The first hit returns, so an OID present in two lists resolves to the
        // earlier list.
        if (_fieldReserveLocations != null)
        {
          // A list carries its own OID and can itself be the match, which is checked before its
          // items are searched.
          if (_fieldReserveLocations.OID_Long == nOid)
          {
            return _fieldReserveLocations;
          }
          objReturn = ((InternalIObject)_fieldReserveLocations).InternalFindObjectDeep(nOid);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        if (_fieldAllowedLinearReserveTypes != null)
        {
          if (_fieldAllowedLinearReserveTypes.OID_Long == nOid)
          {
            return _fieldAllowedLinearReserveTypes;
          }
          objReturn = ((InternalIObject)_fieldAllowedLinearReserveTypes).InternalFindObjectDeep(nOid);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        if (_fieldLinearFixedReserves != null)
        {
          if (_fieldLinearFixedReserves.OID_Long == nOid)
          {
            return _fieldLinearFixedReserves;
          }
          objReturn = ((InternalIObject)_fieldLinearFixedReserves).InternalFindObjectDeep(nOid);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        // Falls back to the hook only when no list matched. A null result from the hook means the
        // object was not found.
        objReturn = OnInternalFindObjectDeep(nOid);
        return objReturn;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Implements Object::InternalFindServerObject()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return this.InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Implements Object::InternalFindServerObject()
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        IObject objReturn = null;
        if (OID_Long == nServerObjectId)
        {
          return this;
        }
        // Unlike the deep search, the lists' own OIDs are not compared here; only their contents
        // are searched.
        if (_fieldReserveLocations != null)
        {
          objReturn = ((InternalIObject)_fieldReserveLocations).InternalFindServerObject(nServerObjectId);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        if (_fieldAllowedLinearReserveTypes != null)
        {
          objReturn = ((InternalIObject)_fieldAllowedLinearReserveTypes).InternalFindServerObject(nServerObjectId);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        if (_fieldLinearFixedReserves != null)
        {
          objReturn = ((InternalIObject)_fieldLinearFixedReserves).InternalFindServerObject(nServerObjectId);
          if (objReturn != null)
          {
            return objReturn;
          }
        }
        // The hook is consulted only after all three lists returned null.
        objReturn = OnInternalFindServerObject(nServerObjectId);
        return objReturn;
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Implements Object::InternalGetChildServerObjects()
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
    }

    /// <summary>
    /// Implements Object::InternalGetChildSubObjects()
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    }

    /// <summary>
    /// Implements Object::InternalIsReferencedInHierarchy()
    /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return this.InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Implements Object::InternalIsReferencedInHierarchy()
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Follows the same order and list-OID checks as InternalFindObjectDeep but returns a
        // boolean. It is true as soon as this object, a list, or anything inside a list matches.
        if (OID_Long == nOid)
        {
          return true;
        }
        if (_fieldReserveLocations != null)
        {
          if (_fieldReserveLocations.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldReserveLocations).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldAllowedLinearReserveTypes != null)
        {
          if (_fieldAllowedLinearReserveTypes.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldAllowedLinearReserveTypes).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldLinearFixedReserves != null)
        {
          if (_fieldLinearFixedReserves.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldLinearFixedReserves).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        // The hook decides the result only when nothing local matched.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("LinearFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion

    #region INVISIBLE CODE ========================================================

    /// <summary>
    /// Returns whether this object implements the linkobject-interface.
    /// </summary>
    public bool IsCustomObject
    {
      get
      {
        // Fixed at false for this type.
        return false;
      }
    }

    #endregion


    /// <summary>
    /// Maps the feeder to a reserve type through its first fixed reserve, and returns null when
    /// there are no fixed reserves. It needs the list built by LoadData, because before that the
    /// field is null.
    /// </summary>
    public IReserveType ToReserveType()
    {
      // Only index 0 is used; any other fixed reserves are not considered.
      return (LinearFixedReserves.Count>0) ? (LinearFixedReserves[0].TypeRef ) : (null);
    }

    /// <summary>
    /// Runs after deserialization. It binds the object to the session set aside for
    /// deserialization, registers it in the cache only when a session exists and the object is a
    /// resource object, and then restores parent links.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if(_session!=null && IsResourceObject) {
        // Registration here goes to the static-object cache, whereas LoadData uses AddNamedObject.
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }
      SetParentsAfterDeserialization();
    }

  }
}
