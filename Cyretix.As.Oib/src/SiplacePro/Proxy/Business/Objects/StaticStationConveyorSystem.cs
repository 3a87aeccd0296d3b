using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Read-only proxy for a station's conveyor system. Its values come only from LoadData. It
  /// answers tree searches over its child objects and asks the service for fixed rail positions.
  /// </summary>
  [SerializableAttribute()]
  public sealed class StaticStationConveyorSystem : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
  {
  private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSystemType _fieldConveyorSystemType;
  private readonly Architecture.Objects.Coupler _fieldConveyorSystemTypeId = new Architecture.Objects.Coupler();
  private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d _fieldOffset;
  private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorOperationSetting>, double> _fieldDefaultFixedRailPositions;
  private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorClearanceSetting> _fieldAllowedConveyorClearanceSettings;
  private int _fieldSubId;
  private double _fieldMaxBoardLengthStandardTransport;
  private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorExtension _fieldOptionalInputConveyorExtension;
  private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorExtension _fieldOptionalOutputConveyorExtension;
  private double _fieldDefaultConveyorSpeed;
  private double _fieldMinimumConveyorSpeed;
  private double _fieldMaximumConveyorSpeed;
  private int _fieldStationDeviceId;

    /// <summary>
    ///    Creates a new instance of a StaticStationConveyorSystem proxy object.
    /// </summary>
    ///
    internal StaticStationConveyorSystem()
    {
    }

    /// <summary>
    ///    Creates a new instance of a StaticStationConveyorSystem proxy object.
    /// </summary>
    ///
    /// <param name="data">
    /// The data object to construct the proxy upon.
    /// </param>
    /// <param name="parent">
    /// The parent object of the proxy.
    /// </param>
    /// <param name="session">
    /// The session object of the proxy.
    /// </param>
    ///
    internal StaticStationConveyorSystem(Contracts.Data.Business.Objects.StaticStationConveyorSystem data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
      : base(session)
    {
      // The parent is set before LoadData, so the parent link is already in place when child
      // objects are created with this object as their owner.
      SetParent(parent, false, true);
      LoadData(data);
      // Registered in the parent's sub-object cache only after loading, so the cache receives an
      // object whose OID is already set.
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    ///    Creates a new instance of a StaticStationConveyorSystem proxy object.
    /// </summary>
    ///
    /// <param name="parent">
    /// The parent object of the proxy.
    /// </param>
    /// <param name="aid">
    /// The AssociationId of the containing property.
    /// </param>
    /// <param name="session">
    /// The session object of the proxy.
    /// </param>
    ///
    internal StaticStationConveyorSystem(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
      : base(session)
    {
      // Empty instance for a property identified by its AssociationId. No data is loaded, so every
      // field keeps its default and both collections stay null until LoadData runs.
      SetParent(parent, false, true);
      _aid = aid;
      // Marked loaded even though no data was read, so it is treated like a loaded object.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    ///    Creates a new instance of a StaticStationConveyorSystem proxy object.
    /// </summary>
    ///
    /// <param name="data">
    /// The data object to construct the proxy upon.
    /// </param>
    /// <param name="parent">
    /// The parent object of the proxy.
    /// </param>
    /// <param name="aid">
    /// The AssociationId of the containing property.
    /// </param>
    /// <param name="session">
    /// The session object of the proxy.
    /// </param>
    ///
    internal StaticStationConveyorSystem(Contracts.Data.Business.Objects.StaticStationConveyorSystem data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      // The AssociationId is set after LoadData here, while the aid-only constructor sets it
      // without loading any data.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    ///     Load Data from a data layer object.
    /// </summary>
    /// <param name="data">Data layer object with which is loaded into proxy object.</param>
    ///
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other type is ignored without an error, and the proxy keeps its current
      // values.
      Contracts.Data.Business.Objects.StaticStationConveyorSystem actualData = data as Contracts.Data.Business.Objects.StaticStationConveyorSystem;
      if (actualData != null)
      {
            LoadData(actualData);
      }
    }

    /// <summary>
    ///    Loads the proxy with a data layer representation of the object.
    /// </summary>
    /// <param name="data">The data object to use for proxy property initialization.</param>
    ///
    internal void LoadData(Contracts.Data.Business.Objects.StaticStationConveyorSystem data)
    {
      // The whole reload runs under LockObject. RetrieveFixedRailSetting takes the same lock, so a
      // server call never sees a half-loaded proxy.
      lock (LockObject)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticStationConveyorSystem with OID: {0}", data.OID_Long);
        //Don't load if loaded and is resource object
        if (IsLoaded && IsResourceObject)
          return;
        // IsLoaded stays false until the end of this method. If loading throws partway, the proxy
        // remains marked as not loaded.
        IsLoaded = false;


        // A negative OID found in the session's MapOids is replaced by its mapped value. For
        // example, with MapOids[-5] = 1200, data with OID -5 is stored as 1200. This must happen
        // before SetOid and before the cache entry below, because both use the OID.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        SetOid(data.OID_Long);
        _fieldSubId = data.SubId;
        // The casts to double give the stored value the type of the double properties below.
        _fieldMaxBoardLengthStandardTransport = (double)(data.MaxBoardLengthStandardTransport);
        _fieldDefaultConveyorSpeed = (double)(data.DefaultConveyorSpeed);
        _fieldMinimumConveyorSpeed = (double)(data.MinimumConveyorSpeed);
        _fieldMaximumConveyorSpeed = (double)(data.MaximumConveyorSpeed);
        _fieldStationDeviceId = data.StationDeviceId;
        base.LoadData(data);
        // Set after base.LoadData. This flag makes later LoadData calls return early and makes
        // OnDeserialization register the object again.
        SetAsResourceObject();
        // The cache key is OID_Long, so this call must come after SetOid.
        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

      // Only the coupler OID is stored. The ConveyorSystemType object is cleared and created on
      // first access through the property or a deep search, so a reload never keeps a type object
      // that points to an old OID.
      _fieldConveyorSystemTypeId.SetOID(data.ConveyorSystemType_Long, SessionInstance);
      _fieldConveyorSystemType = null;
      if (data.Offset != null)
      {
        // The existing Offset instance is reloaded only when both OID and object type match.
        // Otherwise another instance is fetched or created, so existing references to a matching
        // Offset stay valid.
        if (_fieldOffset != null && _fieldOffset.OID_Long == data.Offset.OID_Long && (int)_fieldOffset.ObjectType == data.Offset.ObjectType_Int)
          _fieldOffset.LoadData(data.Offset);
        else
          _fieldOffset = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Business.Objects.Point3d>(SessionInstance, data.Offset, this, false);
      }
      else
        _fieldOffset = null;
      // One flag for each of the two key parts (lane int and operation setting). Both are false,
      // so neither part is handled as an association.
      System.Collections.Generic.List<bool> defaultFixedRailPositionsIsAssociation = new System.Collections.Generic.List<bool>();
      defaultFixedRailPositionsIsAssociation.Add(false);
      defaultFixedRailPositionsIsAssociation.Add(false);
      // The dictionary is always rebuilt, never merged. Entries from an earlier load do not
      // survive, and a null source leaves the dictionary empty rather than null.
      _fieldDefaultFixedRailPositions = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorOperationSetting>, double>(SessionInstance, this, false, defaultFixedRailPositionsIsAssociation);
      if (data.DefaultFixedRailPositions != null)
      {
        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<int, Contracts.Data.Business.Objects.StationConveyorOperationSetting>, double> pair in data.DefaultFixedRailPositions)
        {
          int lane = pair.Key.Key;
          Contracts.Data.Business.Objects.StationConveyorOperationSetting settingData = pair.Key.Value;
          // Settings are fetched through the static non-server cache, so equal setting data shares
          // one instance, owned by the dictionary.
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorOperationSetting setting = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StationConveyorOperationSetting, Business.Objects.StationConveyorOperationSetting>(SessionInstance, settingData, _fieldDefaultFixedRailPositions);
          double railPosition = pair.Value;
          // The key is the pair (lane int, setting) and the double is the rail position. The -1L
          // argument is passed the same way in every AddInternal call in this file.
          _fieldDefaultFixedRailPositions.AddInternal(new System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorOperationSetting>(lane, setting), railPosition, -1L);
        }
      }
      // Rebuilt empty on each load, like the dictionary. A null source list gives an empty list,
      // not null.
      _fieldAllowedConveyorClearanceSettings = new Architecture.Collections.ListProxy<Business.Objects.StationConveyorClearanceSetting>(SessionInstance, this, false, false);
      if (data.AllowedConveyorClearanceSettings != null)
      {
        foreach (Contracts.Data.Business.Objects.StationConveyorClearanceSetting clearanceData in data.AllowedConveyorClearanceSettings)
        {
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorClearanceSetting clearance = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StationConveyorClearanceSetting, Business.Objects.StationConveyorClearanceSetting>(SessionInstance, clearanceData, _fieldAllowedConveyorClearanceSettings);
          // Items are appended in the order of the source data.
          _fieldAllowedConveyorClearanceSettings.AddInternal(clearance, -1L);
        }
      }
      if (data.OptionalInputConveyorExtension2 != null)
      {
        // The same reuse rule as Offset applies: the instance is reloaded in place only when OID
        // and object type both match. A null extension in the data clears the field.
        if (_fieldOptionalInputConveyorExtension != null && _fieldOptionalInputConveyorExtension.OID_Long == data.OptionalInputConveyorExtension2.OID_Long && (int)_fieldOptionalInputConveyorExtension.ObjectType == data.OptionalInputConveyorExtension2.ObjectType_Int)
          _fieldOptionalInputConveyorExtension.LoadData(data.OptionalInputConveyorExtension2);
        else
          _fieldOptionalInputConveyorExtension = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ConveyorExtension, Business.Objects.ConveyorExtension>(SessionInstance, data.OptionalInputConveyorExtension2, this, false);
      }
      else
        _fieldOptionalInputConveyorExtension = null;
      if (data.OptionalOutputConveyorExtension2 != null)
      {
        if (_fieldOptionalOutputConveyorExtension != null && _fieldOptionalOutputConveyorExtension.OID_Long == data.OptionalOutputConveyorExtension2.OID_Long && (int)_fieldOptionalOutputConveyorExtension.ObjectType == data.OptionalOutputConveyorExtension2.ObjectType_Int)
          _fieldOptionalOutputConveyorExtension.LoadData(data.OptionalOutputConveyorExtension2);
        else
          _fieldOptionalOutputConveyorExtension = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ConveyorExtension, Business.Objects.ConveyorExtension>(SessionInstance, data.OptionalOutputConveyorExtension2, this, false);
      }
      else
        _fieldOptionalOutputConveyorExtension = null;
    // Set only after every child has been rebuilt.
    IsLoaded = true;
      }
    }

    public override void Reload()
    {
   }

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "sender is used as a flag only, no de-referencing done")]
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session must be set before the cache step, because _session is read right after this
      // call.
      SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
      // Only resource objects are registered again in the session cache. Other instances are not
      // added here.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      // Runs last, after the session is available.
      SetParentsAfterDeserialization();
    }

    /// <summary>
    ///    Gets the value of the "ConveyorSystemType" property.
    /// </summary>
    /// <remarks>
    ///     Reference to the ConveyorSystemType
    /// </remarks>
    [System.ComponentModel.DefaultValue(null)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the ConveyorSystemType")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSystemType ConveyorSystemType
    {
      get
      {
        // The resolved instance is cached. LoadData clears it, so after a reload the next read
        // resolves it again.
        if (_fieldConveyorSystemType != null)
          return _fieldConveyorSystemType;

        // If the coupler has no OID loaded, the getter returns null and tries again on the next
        // read.
        if (_fieldConveyorSystemTypeId.IsLoaded)
          _fieldConveyorSystemType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSystemType>(SessionInstance, _fieldConveyorSystemTypeId);

        return _fieldConveyorSystemType;
      }
    }

    /// <summary>
    ///    Gets the value of the "Offset" property.
    /// </summary>
    /// <remarks>
    ///     Offset of the Conveyor System in the Station.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the Conveyor System in the Station.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d Offset
    {
      get
      {
        return _fieldOffset;
      }
    }

    /// <summary>
    ///    Gets the value of the "DefaultFixedRailPositions" property.
    /// </summary>
    /// <remarks>
    ///     Multimap, which stores the default settings for the positions of the fixed rail of a conveyor lane.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StationConveyorOperationSetting", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("double", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Multimap, which stores the default settings for the positions of the fixed rail of a conveyor lane.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorOperationSetting>, double> DefaultFixedRailPositions
    {
      get
      {
        return _fieldDefaultFixedRailPositions;
      }
    }

    /// <summary>
    ///    Gets the value of the "AllowedConveyorClearanceSettings" property.
    /// </summary>
    /// <remarks>
    ///     Collection of the allowed conveyor clearance settings of a station, each element restricted by the station software restriction.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StationConveyorClearanceSetting", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of the allowed conveyor clearance settings of a station, each element restricted by the station software restriction.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorClearanceSetting> AllowedConveyorClearanceSettings
    {
      get
      {
        return _fieldAllowedConveyorClearanceSettings;
      }
    }

    /// <summary>
    ///    Gets the value of the "SubId" property.
    /// </summary>
    /// <remarks>
    ///     Contains a restriction element, that is used within the restriction table  of the station type, in order to express the station software version dependent behavior.
    /// </remarks>
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains a restriction element, that is used within the restriction table  of the station type, in order to express the station software version dependent behavior.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int SubId
    {
      get
      {
        return _fieldSubId;
      }
    }

    /// <summary>
    ///    Gets the value of the "MaxBoardLengthStandardTransport" property.
    /// </summary>
    /// <remarks>
    ///     Maximum length of a board, that can be produced without configuring long board transportation or a long board option stopper position.
    /// </remarks>
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum length of a board, that can be produced without configuring long board transportation or a long board option stopper position.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double MaxBoardLengthStandardTransport
    {
      get
      {
        return _fieldMaxBoardLengthStandardTransport;
      }
    }

    /// <summary>
    ///    Gets the value of the "OptionalInputConveyorExtension" property.
    /// </summary>
    /// <remarks>
    ///     In case an optional input conveyor extension can be configured it is set here.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case an optional input conveyor extension can be configured it is set here.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorExtension OptionalInputConveyorExtension
    {
      get
      {
        return _fieldOptionalInputConveyorExtension;
      }
    }

    /// <summary>
    ///    Gets the value of the "OptionalOutputConveyorExtension" property.
    /// </summary>
    /// <remarks>
    ///     In case an optional output conveyor extension can be configured it has to be set here.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case an optional output conveyor extension can be configured it has to be set here.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorExtension OptionalOutputConveyorExtension
    {
      get
      {
        return _fieldOptionalOutputConveyorExtension;
      }
    }

    /// <summary>
    ///    Gets the value of the "DefaultConveyorSpeed" property.
    /// </summary>
    /// <remarks>
    ///     Default speed setting of an conveyor in [mm/s]
    /// </remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Default speed setting of an conveyor in [mm/s]")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double DefaultConveyorSpeed
    {
      get
      {
        return _fieldDefaultConveyorSpeed;
      }
    }

    /// <summary>
    ///    Gets the value of the "MinimumConveyorSpeed" property.
    /// </summary>
    /// <remarks>
    ///     Minimum speed of an conveyor in [mm/s]
    /// </remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Minimum speed of an conveyor in [mm/s]")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double MinimumConveyorSpeed
    {
      get
      {
        return _fieldMinimumConveyorSpeed;
      }
    }

    /// <summary>
    ///    Gets the value of the "MaximumConveyorSpeed" property.
    /// </summary>
    /// <remarks>
    ///     Maximum speed of an conveyor in [mm/s]
    /// </remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum speed of an conveyor in [mm/s]")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double MaximumConveyorSpeed
    {
      get
      {
        return _fieldMaximumConveyorSpeed;
      }
    }

    /// <summary>
    ///    Gets the value of the "StationDeviceId" property.
    /// </summary>
    /// <remarks>
    ///     Id which is used on the station to identify the conveyor.
    /// </remarks>
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Id which is used on the station to identify the conveyor.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int StationDeviceId
    {
      get
      {
        return _fieldStationDeviceId;
      }
    }

    /// <summary>
    /// Get channel to use with service.
    /// </summary>
    ///
    private Contracts.Service.Business.Objects.IStaticStationConveyorSystem GetChannel()
    {
      // A fresh channel lookup on every call, keyed by contract name and this session.
      return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IStaticStationConveyorSystem>("IStaticStationConveyorSystem", SessionInstance);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Channel has already null-validated")]
    object Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Finds a non-server object in a server object tree.
    /// </summary>
    /// <param name="nOid">Oid of the object.</param>
    /// <returns>if a matching object is found otherwise </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObject(int nOid)
    {
      // Widens to long, so the int and long overloads always give the same result.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Finds a non-server object in a server object tree.
    /// </summary>
    /// <param name="nOid">Oid of the object.</param>
    /// <returns>if a matching object is found otherwise </returns>
    public override Architecture.Interfaces.IObject FindObject(long nOid)
    {
      // Set only when the search succeeds. If InternalFindObject throws, the finally block still
      // logs "did not find" before the exception is rethrown.
      Architecture.Interfaces.IObject result = null;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindObject({0})", nOid, OID_Long);
      }
      try
      {
        result =  InternalFindObject(nOid);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Runs on success, on a null result and on an exception, so one result line is always
        // logged.
        if (result != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// Recursively finds a non-server object in a tree of server object.
    /// </summary>
    /// <param name="nOid">Oid of the object.</param>
    /// <returns>if a matching object is found otherwise </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Recursively finds a non-server object in a tree of server object.
    /// </summary>
    /// <param name="nOid">Oid of the object.</param>
    /// <returns>if a matching object is found otherwise </returns>
    public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      // The same pattern as FindObject: a thrown search is also logged as "did not find".
      Architecture.Interfaces.IObject result = null;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      try
      {
        result =  InternalFindObjectDeep(nOid);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// Recursively adds all child server objects to the dictionary provided, maintaining hierarchy level for each object.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Flag to indicate whether to include all unloaded objects.</param>
    /// <param name="nHierarchyLevel">Depth of the hierarchical tree.</param>
    /// <param name="dictServerObjects">Dictionary of containing one to many mapping from server object to hierarchy level.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Checking added by Code Analysis 12.2 upgrade")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3", Justification = "Checking added by Code Analysis 12.2 upgrade")]
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      // Checked before the try block, so a null dictionary is not logged as a search failure. The
      // finally block reads dictServerObjects.Count and therefore needs a non-null dictionary.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticStationConveyorSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count includes entries the caller added before this call.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Recursively adds all child server objects to the list provided.
    /// </summary>
    /// <param name="childObjects">List to which all child server objects are added.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checking added by Code Analysis 12.2 upgrade")]
    public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
    {
      // Checked before the try block, so a null list throws without the error log.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Recursively search the object tree for the specified server object.
    /// </summary>
    /// <param name="nServerObjectId">Oid of the server object to find.</param>
    /// <returns>The server object represented by the Oid if found; otherwise null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Recursively search the object tree for the specified server object.
    /// </summary>
    /// <param name="nServerObjectId">Oid of the server object to find.</param>
    /// <returns>The server object represented by the Oid if found; otherwise null.</returns>
    public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      // Stays null if the search throws, so the finally block logs "did not find" for that case
      // too.
      Architecture.Interfaces.IObject result = null;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      try
      {
        result =  InternalFindServerObject(nServerObjectId);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
        }
        else
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
    }

    /// <summary>
    /// Recursively search the object tree for the specified child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to search.</param>
    /// <returns>True if the object was found, otherwise false.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Recursively search the object tree for the specified child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to search.</param>
    /// <returns>True if the object was found, otherwise false.</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      // Stays false if the search throws, so the finally block logs false.
      bool result=false;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }
      try
      {
        result =  InternalIsReferencedInHierarchy(nOid);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
      }
    }

    /// <summary>
    /// Undoes a prior operation.
    /// </summary>
    /// <param name="operation">The undo operation.</param>
    void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
    {
      // Only the first property of the operation is read. The value passes through OnCustomUndo
      // and is written back into that same property.
      Architecture.Rollback.UndoProperty undoProperty = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
      object valueToRestore = undoProperty.Value;
      valueToRestore = OnCustomUndo(propertyId, valueToRestore);
      undoProperty.Value = valueToRestore;
    }






    /// <summary>
    /// Recursively searches the objects in the tree for the associated child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
     return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Recursively searches the objects in the tree for the associated child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      try
      {
        // This object is checked first, then the OnInternalFindObject hook. Child fields are not
        // searched at this level.
        if (OID_Long == nOid)
          return this;

        return OnInternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds a child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds a child object.
    /// </summary>
    /// <param name="nOid">Oid of the object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      Architecture.Interfaces.IObject result;

      try
      {
        result = null;
        if (OID_Long == nOid)
          return this;

        // A deep search may create ConveyorSystemType from its coupler as a side effect, just as
        // the property getter does.
        if (_fieldConveyorSystemType == null && _fieldConveyorSystemTypeId.IsLoaded)
          _fieldConveyorSystemType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSystemType>(SessionInstance, _fieldConveyorSystemTypeId);
        // Fields are searched in a fixed order: type, offset, rail positions, clearance settings,
        // input extension, output extension, then the hook. The first match wins. If two children
        // have the same OID, changing this order changes which one is returned.
        if (_fieldConveyorSystemType != null)
        {
          if (_fieldConveyorSystemType.OID_Long == nOid)
            return _fieldConveyorSystemType;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldConveyorSystemType).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        if (_fieldOffset != null)
        {
          if (_fieldOffset.OID_Long == nOid)
            return _fieldOffset;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldOffset).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        if (_fieldDefaultFixedRailPositions != null)
        {
          if (_fieldDefaultFixedRailPositions.OID_Long == nOid)
            return _fieldDefaultFixedRailPositions;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldDefaultFixedRailPositions).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        if (_fieldAllowedConveyorClearanceSettings != null)
        {
          if (_fieldAllowedConveyorClearanceSettings.OID_Long == nOid)
            return _fieldAllowedConveyorClearanceSettings;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldAllowedConveyorClearanceSettings).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        if (_fieldOptionalInputConveyorExtension != null)
        {
          if (_fieldOptionalInputConveyorExtension.OID_Long == nOid)
            return _fieldOptionalInputConveyorExtension;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorExtension).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        if (_fieldOptionalOutputConveyorExtension != null)
        {
          if (_fieldOptionalOutputConveyorExtension.OID_Long == nOid)
            return _fieldOptionalOutputConveyorExtension;
          else
          {
            result = ((Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorExtension).InternalFindObjectDeep(nOid);
            if (result != null)
              return result;
          }
        }
        // Reached only when no field matched.
        result = OnInternalFindObjectDeep(nOid);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

  /// <summary>
    /// Finds a linked server object.
    /// </summary>
    /// <param name="nServerObjectId">Oid of the linked server object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Finds a linked server object.
    /// </summary>
    /// <param name="nServerObjectId">Oid of the linked server object to find.</param>
    /// <returns>An Architecture.Interfaces.IObject object if the object is found, otherwise null.</returns>
    public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      Architecture.Interfaces.IObject result;

      try
      {
        result = null;
        // The coupler OID is compared before any object exists, so a miss never creates
        // ConveyorSystemType. A match always creates it before returning.
        if (_fieldConveyorSystemTypeId.IsLoaded && _fieldConveyorSystemTypeId.OID == nServerObjectId)
        {
          if (_fieldConveyorSystemType == null)
            _fieldConveyorSystemType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSystemType>(SessionInstance, _fieldConveyorSystemTypeId);
          // On this path _fieldConveyorSystemType has just been set from the matching coupler.
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldConveyorSystemType.ObjectType);
          return _fieldConveyorSystemType;
        }
        // The fields themselves are not matched by OID here. Only server objects found beneath
        // them count.
        if (_fieldOffset != null)
        {
         result = ((Architecture.Interfaces.InternalIObject)_fieldOffset).InternalFindServerObject(nServerObjectId);
         if (result != null)
          return result;
        }
        if (_fieldDefaultFixedRailPositions != null)
        {
         result = ((Architecture.Interfaces.InternalIObject)_fieldDefaultFixedRailPositions).InternalFindServerObject(nServerObjectId);
         if (result != null)
          return result;
        }
        if (_fieldAllowedConveyorClearanceSettings != null)
        {
         result = ((Architecture.Interfaces.InternalIObject)_fieldAllowedConveyorClearanceSettings).InternalFindServerObject(nServerObjectId);
         if (result != null)
          return result;
        }
        if (_fieldOptionalInputConveyorExtension != null)
        {
         result = ((Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorExtension).InternalFindServerObject(nServerObjectId);
         if (result != null)
          return result;
        }
        if (_fieldOptionalOutputConveyorExtension != null)
        {
         result = ((Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorExtension).InternalFindServerObject(nServerObjectId);
         if (result != null)
          return result;
        }
        result = OnInternalFindServerObject(nServerObjectId);
        return result;
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Gets all child server objects directly beneath their parent.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">TRUE if the search is to include only loaded objects, else FALSE. FALSE is specified to ensure that complete tree is considered.</param>
    /// <param name="nHierarchyLevel">Current depth of search in the tree.</param>
    /// <param name="dictServerObjects"></param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3", Justification = "Checking added by Code Analysis 12.2 upgrade")]
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
    }

    /// <summary>
    /// Gets the immediate server objects directly beneath their parent.
    /// </summary>
    /// <param name="childObjects">List containing child object data.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checking added by Code Analysis 12.2 upgrade")]
    public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
    {
    }

    /// <summary>
    /// Searches through the containment hierarchy below the current class to find the node specified.
    /// </summary>
    /// <param name="nOid">The OID of the node you are attempting to find.</param>
    /// <returns>True if the node you specified has been found in the containment node tree for this instance.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Searches through the containment hierarchy below the current class to find the node specified.
    /// </summary>
    /// <param name="nOid">The OID of the node you are attempting to find.</param>
    /// <returns>True if the node you specified has been found in the containment node tree for this instance.</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
          return true;

        // Only an already created ConveyorSystemType is checked. This search never resolves the
        // coupler, so a type that has not been created is not seen here.
        if (_fieldConveyorSystemType != null)
        {
          if (_fieldConveyorSystemType.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldConveyorSystemType).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        if (_fieldOffset != null)
        {
          if (_fieldOffset.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldOffset).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        if (_fieldDefaultFixedRailPositions != null)
        {
          if (_fieldDefaultFixedRailPositions.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldDefaultFixedRailPositions).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        if (_fieldAllowedConveyorClearanceSettings != null)
        {
          if (_fieldAllowedConveyorClearanceSettings.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldAllowedConveyorClearanceSettings).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        if (_fieldOptionalInputConveyorExtension != null)
        {
          if (_fieldOptionalInputConveyorExtension.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        if (_fieldOptionalOutputConveyorExtension != null)
        {
          if (_fieldOptionalOutputConveyorExtension.OID_Long == nOid)
            return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorExtension).InternalIsReferencedInHierarchy(nOid))
            return true;
        }
        // The hook is reached only when no field reports the OID.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    ///    Attempts to retrieve the rail setting for a fixed rail applied at the nLaneId (by creating virtual intersection lanes for every board position in the conveyor).
    /// </summary>
    public bool RetrieveFixedRailSetting(int lLaneId, Types.FixedConveyorRailOrientation nFixedRailOrientation, Types.ConveyorWideness nConveyorWideness, Types.ConveyorMode nConveyorMode, Types.StationPlacementMode nPlacmentMode, out double pdFixedRailPosition)
    {
      bool bSuccess = false;
      // The service contract takes plain ints, so each enum is passed as its underlying integer
      // value.
      int nnFixedRailOrientation = (int)nFixedRailOrientation;
      int nnConveyorWideness = (int)nConveyorWideness;
      int nnConveyorMode = (int)nConveyorMode;
      int nnPlacmentMode = (int)nPlacmentMode;
      // This is the output when every attempt fails: the method returns false and the position is
      // 0.0.
      pdFixedRailPosition = 0.0;
      try
      {
        int retryCount = 0;
        // The lock is held for all retry attempts, so other calls on this object that take
        // LockObject, including LoadData, wait until the retries end.
        lock(LockObject)
        {
          // HandleCommunicationError takes the counter by ref and decides how fast it rises. A
          // successful call leaves the loop through break. If MaxNumberOfRetryAttempts is 0 or
          // less, no call is made and false is returned.
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              double ppdFixedRailPosition;
              bSuccess = GetChannel().RetrieveFixedRailSetting_Int_Long(OID_Long, ParentId_Long, ServerObjectId, lLaneId, nnFixedRailOrientation, nnConveyorWideness, nnConveyorMode, nnPlacmentMode, out ppdFixedRailPosition);
              // Copied only after the call returns, so a failed attempt never changes the output.
              pdFixedRailPosition = ppdFixedRailPosition;
              break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              // Only communication and socket errors are retried. Any other exception goes to the
              // outer catch, where it is logged and rethrown.
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            }
          }
        }
        // The service result, or false when no attempt succeeded.
        return bSuccess;
      }
      catch (System.Exception ex)
      {
        // The log text names RetrieveFixedRailSetting2 for this overload, while the overload that
        // calls RetrieveFixedRailSetting2_Int_Long logs RetrieveFixedRailSetting.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem:RetrieveFixedRailSetting2(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    ///    Attempts to retrieve the rail setting for a fixed rail of the conveyor.
    /// </summary>
    public bool RetrieveFixedRailSetting(int lLaneId, Types.FixedConveyorRailOrientation nFixedRailOrientation, Types.ConveyorWideness nConveyorWideness, Types.ConveyorMode nConveyorMode, out double pdFixedRailPosition)
    {
      // The same retry scheme as the overload above, without the placement mode.
      bool bSuccess = false;
      int nnFixedRailOrientation = (int)nFixedRailOrientation;
      int nnConveyorWideness = (int)nConveyorWideness;
      int nnConveyorMode = (int)nConveyorMode;
      // Returned with false when all attempts fail.
      pdFixedRailPosition = 0.0;
      try
      {
        int retryCount = 0;
        lock(LockObject)
        {
          // The counter advances only through HandleCommunicationError. A successful call leaves
          // the loop through break.
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              double ppdFixedRailPosition;
              // This overload calls the second service operation, with no placement mode argument.
              bSuccess = GetChannel().RetrieveFixedRailSetting2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, lLaneId, nnFixedRailOrientation, nnConveyorWideness, nnConveyorMode, out ppdFixedRailPosition);
              pdFixedRailPosition = ppdFixedRailPosition;
              break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            }
          }
        }
        return bSuccess;
      }
      catch (System.Exception ex)
      {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticStationConveyorSystem:RetrieveFixedRailSetting(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

  }
}
