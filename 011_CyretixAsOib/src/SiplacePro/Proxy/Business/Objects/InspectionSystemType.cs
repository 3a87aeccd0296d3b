namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ComponentModel;

  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types.Extensions;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Business = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

  using Cyretix.As.Oib.Common.Proxy.Logging;

using System.Collections.Generic;
using System.Runtime.Serialization;

  /// <summary>
  /// <para>SiplacePro Renderable object class: InspectionSystemType derives from StaticObjectBase</para>
  /// </summary>
  /// <remarks>
  /// <para>This is a C#/.NET class implementation of the InspectionSystemType object
  /// as specified by the CYRETIX SiplacePro Object Model Reference.</para>
  ///
  /// <para>Here is the object description from the CYRETIX SiplacePro Object Model Reference:</para>
  /// <para><para>InspectionSystemType describes inspection systems (e.g. M4, SPI machines)</para></para>
  ///
  /// <para>For more information on this object, please refer to the CYRETIX SiplacePro OM Reference.</para>
  /// </remarks>
  [Serializable]
  [ObjectStereotype(ObjectStereotypeType.Object)]
  public sealed class InspectionSystemType : StaticObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Null until LoadData runs. The public constructor never creates it, so for an unsaved
    /// instance DrawPoints returns null, and the search methods below check for null before using
    /// it.
    /// </summary>
    private DictionaryProxy<int, Point3d> _fieldDrawPoints;

    ///<summary>
    ///Private method used in order to check business rules after SetSize was called using the remoting layer.
    ///</summary>
    /// <param name="dX"> X dimension of an object (in mm's).</param>
    /// <param name="dY"> Y dimension (e.g., width) of an object (in mm's).</param>
    /// <param name="dZ"> Z dimensions (height) of an object.</param>
    private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
    {
        // The size arguments are not used; the step only reloads business rules after the server
        // change.
        BusinessRuleReload();
    }

    ///<summary>
    ///Private method used in order to check business rules after SetOffsetZeroPoint was called using the remoting layer.
    ///</summary>
    /// <param name="dX"> Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</param>
    /// <param name="dY"> Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</param>
    /// <param name="dZ"> Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</param>
    private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
    {
        // The offset arguments are not used; only BusinessRuleReload runs.
        BusinessRuleReload();
    }

    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object sender )
    {
        // Deserialized instances are bound to the session that is currently initializing for
        // deserialization, not to the session that serialized them.
        SetSessionInstance(Session.InitializingSessionForDeserialization);
        // Only resource objects are registered in the session cache, keyed by OID. Non-resource
        // instances are rebuilt but stay out of the cache.
        if ((_session != null) && (IsResourceObject == true))
        {
            _session.ObjectCache.AddStaticObject(OID, this);
        }
        // Parents are restored after the cache entry is made, so objects resolved during this step
        // can already find this instance by OID.
        SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Private data field for public property SizeX.
    /// </summary>
    private double _fieldSizeX = 0;

    /// <summary>
    /// Private data field for public property SizeY.
    /// </summary>
    private double _fieldSizeY = 0;

    /// <summary>
    /// Private data field for public property SizeZ.
    /// </summary>
    private double _fieldSizeZ = 0;

    /// <summary>
    /// Private data field for public property OffsetZeroPointX.
    /// </summary>
    private double _fieldOffsetZeroPointX = 0;

    /// <summary>
    /// Private data field for public property OffsetZeroPointY.
    /// </summary>
    private double _fieldOffsetZeroPointY = 0;

    /// <summary>
    /// Private data field for public property OffsetZeroPointZ.
    /// </summary>
    private double _fieldOffsetZeroPointZ = 0;

    /// <summary>
    /// Private data field for public property Subclass.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.InspectionSystemSubclass _fieldSubclass = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.InspectionSystemSubclass.Undefined;

    #region c'tors

    /// <summary>
    /// <para>SiplacePro InspectionSystemType Constructor</para>
    /// </summary>
    /// <remarks><para>Creates an new "unsaved" InspectionSystemType object.</para></remarks>
    public InspectionSystemType() : base()
    {
      // A new unsaved object has nothing to fetch from the server, so it starts as loaded with
      // default field values and DrawPoints left null.
      IsLoaded = true;
    }

    /// <summary>
    /// Creates InspectionSystemType by specifying Session and OID.
    /// </summary>
    /// <param name="nOid">InspectionSystemType OID.</param>
    /// <param name="session">CYRETIX SiplacePro session where this InspectionSystemType object resides.</param>
    internal InspectionSystemType(int nOid, Session session) : base(session)
    {
      // Loads synchronously from the service inside the constructor. A non-communication failure
      // propagates out of the constructor.
      Load(nOid);
    }

    /// <summary>
    /// Creates InspectionSystemType by specifying Session and path.
    /// </summary>
    /// <param name="strPath">InspectionSystemType path.</param>
    /// <param name="session">CYRETIX SiplacePro session where this InspectionSystemType object resides.</param>
    internal InspectionSystemType(string strPath, Session session) : base(session)
    {
      Load(strPath);
    }

    /// <summary>
    /// Creates InspectionSystemType by specifying Session and InspectionSystemType data
    /// </summary>
    /// <param name="data">InspectionSystemType data.</param>
    /// <param name="session">CYRETIX SiplacePro session where this InspectionSystemType object resides.</param>
    internal InspectionSystemType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType data, Session session) : base(session)
    {
      LoadData(data);
    }

    /// <summary>
    /// Internal constructor added for re-creating existing replication object without
    /// OID (staging instance)
    /// </summary>
    /// <param name="data">InspectionSystemType data.</param>
    /// <param name="session">CYRETIX SiplacePro session where this InspectionSystemType object resides.</param>
    internal InspectionSystemType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
    {
      // A direct cast: data of any other concrete type throws InvalidCastException here.
      // LoadDataFromBase uses "as" instead and silently ignores a mismatch.
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType) data);
    }

    #endregion c'tors

    #region Load methods

    private void Load(int nOid)
    {
          // Retry loop. ForceCheckAlive and HandleCommunicationError take the counter by ref and
          // may change how many attempts remain. Only WCF communication errors and socket errors
          // are retried. Any other exception is logged and rethrown at once. If every attempt is
          // used up and neither helper throws, the loop ends and the method returns with nothing
          // loaded.
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              // While the service is marked dead and the session is not initializing, an attempt
              // only probes liveness and makes no load call. A later attempt does the load once
              // the service is alive again.
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().LoadNi(nOid));
                SessionInstance.IsServiceAlive = true;
                return;
              }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (Exception e)
            {
                // Errors outside the communication and socket cases are not retried. They are
                // logged and rethrown from the first attempt.
                Logger.DoLog("InspectionSystemType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
    }

    private void Load(string strPath)
    {
          // This overload does not check IsServiceAlive first. Every attempt calls the service
          // directly, and the liveness flag is set only after a load succeeds.
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystemType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
    }

    /// <summary>
    /// Private helper function that extract the base implementation LoadData call.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType orgData = data
 as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType;
      // Data of a different type is ignored without an error, and the object keeps its current
      // state.
      if (orgData != null) LoadData(orgData);
    }

    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType data)
    {
      lock (LockObject)
      {
          Logger.DoLog("Loading InspectionSystemType with OID: {0}", data.OID);
        // A resource object that has already finished loading is never overwritten. Reload and the
        // load constructors return here without change, and the draw points are not rebuilt. An
        // object created with the public constructor has IsLoaded set but is not yet a resource
        // object, so it still loads.
        if (IsLoaded && IsResourceObject)
          return;

        // IsLoaded stays false until the last line. If any step below throws, the object remains
        // marked as not loaded, and the next LoadData call runs in full.
        IsLoaded = false;

        // Negative OIDs are looked up in the session's MapOids and replaced by the mapped value
        // before SetOid, so the object is cached under the mapped OID. The incoming data object is
        // modified in place. A negative OID with no entry in the map is kept as it is.
        if (data.OID < 0)
        {
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
        SetOid(data.OID);

        base.LoadData(data);

        _fieldSizeX = data.SizeX;
        _fieldSizeY = data.SizeY;
        _fieldSizeZ = data.SizeZ;
        _fieldOffsetZeroPointX = data.OffsetZeroPointX;
        _fieldOffsetZeroPointY = data.OffsetZeroPointY;
        _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
        // The raw integer is cast straight to the enum with no range check. A value the enum does
        // not define is stored and returned by Subclass as it is.
        _fieldSubclass = (Business.InspectionSystemSubclass) data.Subclass_Int;

        SetAsResourceObject();
        // Registers the object under the OID set above, which is the mapped OID when a negative
        // one was translated.
        SessionInstance.ObjectCache.AddNamedObject(OID, this);

        List<bool> parentTmp = new List<bool>();
        parentTmp.Add(false);
        // The draw-point collection is replaced on every load, so references to the previous
        // DictionaryProxy no longer reflect this object. It is created even when data.DrawPoints
        // is null, so after any load DrawPoints is an empty collection rather than null.
        _fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, parentTmp);
        if (data.DrawPoints != null)
        {
          foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> kvData in
data.DrawPoints)
          {
            int oidTmp = kvData.Key;
            int tmpKey = oidTmp;
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d itemData = kvData.Value;
            // Each draw point is resolved through the helper against the new collection rather
            // than created directly, then added under the key taken from the data.
            Point3d items = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance,itemData,this._fieldDrawPoints, false);
            _fieldDrawPoints.AddInternal(tmpKey, items, -1);
          }
        }

        // The type is set after the fields and draw points are filled, and OnLoadDataComplete runs
        // last, so both see a fully populated object.
        UpdateObjectType(ObjectType.InspectionSystemType);
        OnLoadDataComplete(data);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Forces to reload all properties from the underlying datasource.
    /// </summary>
    public override void Reload()
    {
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
      {
        try
        {
          if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          }
          else
          {
            // The current OID is sent. After a negative OID was mapped during the first load, this
            // is the mapped value.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType data = GetChannel().LoadNi(OID);
            // For an object that is already a loaded resource object, LoadData returns early, so
            // this call leaves the cached fields unchanged.
            LoadData(data);
            SessionInstance.IsServiceAlive = true;
            return;
          }
        }
        catch (System.ServiceModel.CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch (Exception e)
        {
            Logger.DoLog("InspectionSystemType.Reload(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
    }
  #endregion Load methods

    #region Object Model properties and methods
    /// <summary>
    /// <para>X dimension of an object (in mm's).</para>
    /// </summary>
    [Documentation("X dimension of an object (in mm's).")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double SizeX
    {
      get { return _fieldSizeX; }
    }

    /// <summary>
    /// <para>Y dimension (e.g., width) of an object (in mm's).</para>
    /// </summary>
    [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double SizeY
    {
      get { return _fieldSizeY; }
    }

    /// <summary>
    /// <para>Z dimensions (height) of an object.</para>
    /// </summary>
    [Documentation("Read only. Z dimensions (height) of an object.")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double SizeZ
    {
      get { return _fieldSizeZ; }
    }

    /// <summary>
    /// <para>Offset vector from an object's origin to 0 point of its current position. The origin of an object is described by a position.  For instance, SIPLACE Pro uses the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPoint Offset is the vector from that origin to the upper left corner of the first component pocket.</para>
    /// <para>Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para>
    /// </summary>
    [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double OffsetZeroPointX
    {
      get { return _fieldOffsetZeroPointX; }
    }

    /// <summary>
    /// <para>Offset vector from an object's origin to 0 point of its current position. The origin of an object is described by a position.  For instance, SIPLACE Pro uses the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPoint Offset is the vector from that origin to the upper left corner of the first component pocket.</para>
    /// <para>Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para>
    /// </summary>
    [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double OffsetZeroPointY
    {
      get { return _fieldOffsetZeroPointY; }
    }

    /// <summary>
    /// <para>Offset vector from an object's origin to 0 point of its current position. The origin of an object is described by a position.  For instance, SIPLACE Pro uses the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPoint Offset is the vector from that origin to the upper left corner of the first component pocket.</para>
    /// <para>Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para>
    /// </summary>
    [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
  [PropertyStereoType(PropertyType.Primitive)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public double OffsetZeroPointZ
    {
      get { return _fieldOffsetZeroPointZ; }
    }

    /// <summary>
    /// <para>Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.  This is useful for drawing inner package components, etc..</para>
    /// </summary>
    [Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
  [PropertyStereoType(PropertyType.Collection)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
    [CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
    [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public DictionaryProxy<int, Point3d> DrawPoints
    {
      get { return _fieldDrawPoints; }
    }

    /// <summary>
    /// <para>Sub class of the Inspection System (e.g. Solder paste inspection machine)</para>
    /// </summary>
    [Documentation("Sub class of the Inspection System (e.g. Solder paste inspection machine)")]
    [System.ComponentModel.DefaultValue(Business.InspectionSystemSubclass.Undefined)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.InspectionSystemSubclass Subclass
    {
      get
      {
        return _fieldSubclass;
      }
    }

    /// <summary>
    /// Returns all supported software versions for this inspection system type  
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public System.Collections.Generic.List<string> SupportedSoftwareVersions
    {
      get
      {
        // Each read of this property is a remote call; nothing is cached. It returns null when no
        // attempt succeeds without an exception.
        System.Collections.Generic.List<string> listReturn = null;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
        {
          try
          {
            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              // The OID is sent as it is. For an unsaved object this is whatever OID the base
              // class assigned.
              listReturn = GetChannel().get_SupportedSoftwareVersions(OID);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("InspectionSystemType:System.Collections.Generic.List<string> SupportedSoftwareVersions: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
        return listReturn;
      }
    }

    /// <summary>
    /// Returns the default software version for the calling sessions iltis id
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public string DefaultSoftwareVersion
    {
      get
      {
        // Returns null when no attempt reaches the service. Each read makes a new remote call.
        string strReturn = null;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
        {
          try
          {
            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              strReturn = GetChannel().get_DefaultSoftwareVersion(OID);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("InspectionSystemType:string DefaultSoftwareVersion: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
        return strReturn;
      }
    }

    /// <summary>
    /// Returns a list of allowed conveyor lane counts for this type of inspection system.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public System.Collections.Generic.List<int> AllowedConveyorLaneCountList
    {
      get
      {
        // Null unless a call succeeds. Callers should not assume an empty list means there were no
        // attempts.
        System.Collections.Generic.List<int> listReturn = null;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
        {
          try
          {
            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              listReturn = GetChannel().get_AllowedConveyorLaneCountList(OID);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("InspectionSystemType:System.Collections.Generic.List<int> AllowedConveyorLaneCountList: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
        return listReturn;
      }
    }
    /// <summary>
    /// <para>void GetSize(out double pdX, out double pdY, out double pdZ)
    /// </para>
    /// </summary>
    public void GetSize(out double pdX, out double pdY, out double pdZ)
    {
      try
      {
        double dX = System.Convert.ToDouble(0);
        double dY = System.Convert.ToDouble(0);
        double dZ = System.Convert.ToDouble(0);

        // The out parameters are zeroed before the service call. If every attempt fails without an
        // exception escaping, the caller receives 0, 0, 0 and the scope is still committed.
        pdX = 0;
        pdY = 0;
        pdZ = 0;

        using (TransactionScope scope = new TransactionScope( SessionInstance )) 
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                // The values come straight from the service. The cached SizeX, SizeY and SizeZ
                // fields are not updated, so they can differ from what this returns until the next
                // load.
                GetChannel().GetSize(this.OID, out dX, out dY, out dZ);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
          }
          pdX = Convert.ToDouble(dX);
          pdY = Convert.ToDouble(dY);
          pdZ = Convert.ToDouble(dZ);
          // Commit is reached only on the normal path. An exception other than a communication or
          // socket error leaves the scope through Dispose without Commit, and is then logged and
          // rethrown by the outer handler.
          scope.Commit();
        }
      }
      catch (Exception e)
      {
          // Logs and rethrows everything that escapes, including exceptions from the scope itself.
          Logger.DoLog("InspectionSystemType.GetSize(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    /// <summary>
    /// <para>void SetSize(double dX, double dY, double dZ)
    /// <para>X dimension of an object (in mm's).</para></para>
    /// <para><para>Y dimension (e.g., width) of an object (in mm's).</para></para>
    /// <para><para>Z dimensions (height) of an object.</para></para>
    /// </summary>
    public void SetSize( double dX, double dY, double dZ)
    {
      try
      {
        double pdX = Convert.ToDouble(dX);
        double pdY = Convert.ToDouble(dY);
        double pdZ = Convert.ToDouble(dZ);

        using (TransactionScope scope = new TransactionScope( SessionInstance )) 
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                // Only the server value is changed here. The cached size fields keep their old
                // values until BusinessRuleReload or a later load refreshes them.
                GetChannel().SetSize(this.OID, pdX, pdY, pdZ);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
          }
          scope.Commit();
        }
        // Runs after the scope has been committed and disposed, and only when no exception
        // escaped. It also runs when the retries were used up without a successful call.
        OnSetSizeBusinessRuleCheck(dX, dY, dZ);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.SetSize(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    /// <summary>
    /// <para>void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
    /// </para>
    /// </summary>
    public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
    {
      try
      {
        double dX = System.Convert.ToDouble(0);
        double dY = System.Convert.ToDouble(0);
        double dZ = System.Convert.ToDouble(0);

        pdX = 0;
        pdY = 0;
        pdZ = 0;

        using (TransactionScope scope = new TransactionScope( SessionInstance )) 
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                // Reads the server values; the cached OffsetZeroPoint fields are left untouched.
                GetChannel().GetOffsetZeroPoint(this.OID, out dX, out dY, out dZ);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
          }
          // If no attempt reached the service, these copy the zero initial values.
          pdX = Convert.ToDouble(dX);
          pdY = Convert.ToDouble(dY);
          pdZ = Convert.ToDouble(dZ);
          scope.Commit();
        }
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    /// <summary>
    /// <para>void SetOffsetZeroPoint(double dX, double dY, double dZ)
    /// <para>Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para></para>
    /// <para><para>Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para></para>
    /// <para><para>Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).</para></para>
    /// </summary>
    public void SetOffsetZeroPoint( double dX, double dY, double dZ)
    {
      try
      {
        double pdX = Convert.ToDouble(dX);
        double pdY = Convert.ToDouble(dY);
        double pdZ = Convert.ToDouble(dZ);

        using (TransactionScope scope = new TransactionScope( SessionInstance )) 
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                // As in SetSize, the cached offset fields are not written here. A refresh happens
                // only through the business-rule step that follows.
                GetChannel().SetOffsetZeroPoint(this.OID, pdX, pdY, pdZ);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
          }
          scope.Commit();
        }
        // Called after the transaction scope has closed. An exception thrown here is logged as a
        // SetOffsetZeroPoint failure, even though the server change is already committed.
        OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    #endregion Object Model properties and methods
    #region Remoting helper functions

    /// <summary>
    /// <para>GetChannel returns InspectionSystemType service proxy interface.</para>
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystemType GetChannel()
    {
      // The channel is looked up by contract name on every call. Nothing is held between calls.
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystemType>("IInspectionSystemType", SessionInstance);
    }

    /// <summary>
    /// Returns the underlying server proxy. This will allow clients of this proxy layer to call the server methods directly (thru the remoting layer).
    /// </summary>
    object IProxy.GetProxy()
    {
      // Returns the raw service channel. Calls made on it bypass the retry loop and the liveness
      // handling used in this class.
      return GetChannel();
    }

    #endregion Remoting helper functions
    #region Find methods

    /// <summary>
    /// Tries to find the proxy object by its OID thru it's entire containment hierarchy (deep search).
    /// </summary>
    /// <param name="nOid">InspectionSystemType OID.</param>
    public override IObject FindObject(int nOid)
    {
      IObject returnObject = null;
      if (Logger.IsDebugEnabled == true)
      {
          // Only the start message depends on the debug level. The result messages in finally are
          // logged on every call.
          Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
      }
      try
      {
        returnObject = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        // Also runs when InternalFindObject threw. In that case returnObject is still null, and
        // "did not find" is logged before the exception leaves the method.
        if (returnObject != null)
        {
            Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this);
        }
        else
        {
            Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
        }
      }
      return returnObject;
    }

    /// <summary>
    /// Tries to find the proxy object by its OID within this object and its draw points (deep search).
    /// </summary>
    /// <param name="nOid">InspectionSystemType OID.</param>
    public override IObject FindObjectDeep(int nOid)
    {
      IObject returnObject = null;
      if (Logger.IsDebugEnabled == true)
      {
          Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
      }
      try
      {
        returnObject = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (returnObject != null)
        {
            Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this);
        }
        else
        {
            Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
        }
      }
      return returnObject;
    }
    #endregion Find methods
    #region Child object methods

    /// <summary>
    /// Retrives all first generation child objects. Since this object is a sub object it will return without effect.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">True, returns only loaded (in memory) objects, false returns all objects including instances in underlying datastorage.</param>
    /// <param name="nHierarchyLevel">Specifies the expansion depth of children. Please refer to constants listed in <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.BH"/>. "-1 minus one" (infinite hierarchy level dept) is not allowed in  InspectionSystemType.GetChildServerObjects for performance reasons. Choose an appropriate number of levels.</param>
    /// <param name="dictServerObjects">Collection to be populated with found server objects. Key= Server Object, Value=Level of hierarchy the object was found at (level relative to hierarchy level).</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
    {
      // The argument is checked before the try block, so a null argument is neither logged nor
      // reported through the finally message. That check also lets finally read Count safely.
      if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
      }
      try
      {
        // The internal implementation adds nothing, so the count logged below is whatever the
        // caller passed in.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
          Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
      }
    }
    /// <summary>
    /// Adds all available first generation child sub objects to the specified list. Since this object is a sub object it will return without effect.
    /// </summary>
    /// <param name="childObjects">List of child objects.</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // Thrown before the try block, so this case is not logged.
      if (childObjects == null) throw new System.ArgumentNullException("childObjects");
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    #endregion Child object methods
    #region Server Query methods

    /// <summary>
    /// Returns the server object with the specified id.
    /// </summary>
    /// <param name="nServerObjectId">The Id of the server object to look for. This is the Id you obtain when querying the HELP property of a server object derived from ServerObjectBase, e.g. nId = CurrentBoard.Id;</param>
    public override IObject FindServerObject(int nServerObjectId)
    {
      IObject returnObject = null;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
      }
      try
      {
        returnObject = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (returnObject != null)
        {
            Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this);
        }
        else
        {
            Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
        }
      }
      return returnObject;
    }

    public override bool IsReferencedInHierarchy(int nOid)
    {
      bool result = false;
      if (Logger.IsDebugEnabled)
      {
          Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
      }
      try
      {
        result = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
          // Logs false if the internal check threw, before the exception propagates.
          Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this);
      }
      return result;
    }
    #endregion Server Query methods

    #region Undo Support methods

    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is handled. The operation is assumed to hold at
      // least one item.
      UndoProperty item = operation[0];

      PropertyId id = item.Id;
      object value = item.Value;

      // No property has its own case, so every id goes to OnCustomUndo. Its result replaces the
      // stored value.
      switch (id)
      {
        default:
          value = OnCustomUndo(id, value);
          break;
      }
      item.Value = value;
    }
    #endregion Undo Support methods

    #region ProxyBase abstract method's implementation

    /// <summary>
    /// Tries to find the IObject with the specified OID within this InspectionSystemType container (local search only).
    /// </summary>
    /// <param name="nOid">InspectionSystemType OID.</param>
    /// <returns>IObject</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
      try
      {
        // A local search checks only this object's OID and then InternalFindSubObject. Draw points
        // are searched only by the deep variant.
        if (this.OID == nOid)
        {
          return this;
        }

        return InternalFindSubObject(nOid);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Tries to find the IObject with the specified OID within this InspectionSystemType container (deep search).
    /// </summary>
    /// <param name="nOid">InspectionSystemType OID.</param>
    /// <returns>IObject</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

        if (this.OID == nOid)
        {
          return this;
        }

        if (_fieldDrawPoints != null)
        {
          // Entries of the draw-point collection are searched before the collection's own OID is
          // compared. A match inside the collection wins.
          returnObject = _fieldDrawPoints.InternalFindObjectDeep(nOid);
          if (returnObject != null)
          {
            return returnObject;
          }
          if (_fieldDrawPoints.OID == nOid)
          {
            return _fieldDrawPoints;
          }
        }

        // Falls back to the OnInternalFindObjectDeep hook. When nothing matches, the hook's
        // result, possibly null, is returned.
        returnObject = OnInternalFindObjectDeep(nOid);
        return returnObject;
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Tries to find the server object with the specified id within this InspectionSystemType container and its draw points.
    /// </summary>
    /// <param name="nServerObjectId">Server object id.</param>
    /// <returns>IObject</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

        // The server object id is compared with this object's OID, so an OID equal to the id
        // counts as a match.
        if (this.OID == nServerObjectId)
        {
          return this;
        }

        if (_fieldDrawPoints != null)
        {
          // Unlike the deep search, the draw-point collection's own OID is not compared here.
          returnObject = _fieldDrawPoints.InternalFindServerObject(nServerObjectId);
          if (returnObject != null)
          {
            return returnObject;
          }
        }

        returnObject = OnInternalFindServerObject(nServerObjectId);
        return returnObject;
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// This object is a sub object and does not search for an object. This implementation does not add anything to the result.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">True, returns only loaded (in memory) objects, false returns all objects including instances in underlying datastorage.</param>
    /// <param name="nHierarchyLevel">Hierarchy level.</param>
    /// <param name="dictServerObjects">Collection (server object to add).</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
    {
    }
    /// <summary>
    /// Adds all available first generation child sub objects to the specified list. Since this object is a sub object it will return without effect.
    /// </summary>
    /// <param name="childObjects">List of child objects.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    }
    /// <summary>
    /// Returns true if this instance or any of its children contain an object (e.g. ComponentType) with the specified Oid, otherwise false
    /// </summary>
    /// <param name="nOid">Id of the queried object (this is the OID as returned by GetSerialized)</param>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        if (OID == nOid)
        {
          return true;
        }
        if (_fieldDrawPoints != null)
        {
          if (_fieldDrawPoints.InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
          // The collection's own OID also counts as a reference, matching the order used in
          // InternalFindObjectDeep.
          if (_fieldDrawPoints.OID == nOid)
          {
            return true;
          }
        }

        // When neither this object nor its draw points match, the hook decides the result.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
          Logger.DoLog("InspectionSystemType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    #endregion ProxyBase abstract method's implementation
  }
}
