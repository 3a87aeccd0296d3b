namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {

  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// Object that represents a nozzle changer position.
  /// </summary>
  [Serializable]
  public sealed class NozzleChangerPosition :
    NonServerObjectBase,
    IDeserializationCallback,
    IProxy,
    IUndo
  {
    #region IDeserializationCallback Members

    /// <summary>
    /// Restores the session and parent links after deserialization.
    /// </summary>
    /// <param name="sender">The object that initiated the callback.</param>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session must be restored first because the cache registration below reads _session.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects are put back into the session cache. With no session, registration
      // is skipped but the parent links are still restored.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID, this);
      }

      // The parent links are restored last, after the object is back in the cache.
      SetParentsAfterDeserialization();
    } // OnDeserialization

    #endregion

    /// <summary>
    /// <see cref="SubID"/> property.
    /// </summary>
    private int _fieldSubID = 0;

    /// <summary>
    /// <see cref="Angle"/> property.
    /// </summary>
    private double _fieldAngle = 0;

    /// <summary>
    /// <see cref="OffsetX"/> property.
    /// </summary>
    private double _fieldOffsetX = 0;

    /// <summary>
    /// <see cref="OffsetY"/> property.
    /// </summary>
    private double _fieldOffsetY = 0;

    /// <summary>
    /// <see cref="OffsetZ"/> property.
    /// </summary>
    private double _fieldOffsetZ = 0;

    /// <summary>
    /// Constructs an instance of the class.
    /// </summary>
    internal NozzleChangerPosition()
    {
    }

    #region Initialize & Load

    /// <summary>
    /// Constructs an instance of the class.
    /// </summary>
    /// <param name="data">The data to utilize when building or loading this object.</param>
    /// <param name="parent">The parent object.</param>
    /// <param name="session">The session information.</param>
    internal NozzleChangerPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data, IObject parent, Session session)
      : base(session)
    {
      // The parent is set before the data is loaded, and the object is added to the parent's
      // sub-object cache only after loading.
      SetParent(parent, false, true);

      LoadData(data);

      AddToServerObjectSubObjectCache(parent);
    } // ctor

    /// <summary>
    /// Constructs an instance of the class.
    /// This constructor is utilized when SubObjects are being instantiated.
    /// <br/><br/>
    /// This constructor sets the aid to the passed in AssociationId
    /// and marks the object as loaded.
    /// </summary>
    /// <param name="parent">The parent object.</param>
    /// <param name="aid">The AssociationId to use for this new object.</param>
    /// <param name="session">The session information.</param>
    internal NozzleChangerPosition(IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      //  Set the parent
      SetParent(parent, false, true);

      //  Set the association id
      _aid = aid;

      //  Based on the AssociationId and a deferral flag,
      //      we don't need to load this object, thus set
      // the flag to true here
      IsLoaded = true;

      // No data is loaded on this path, so SubID, Angle and the offsets keep their initial value
      // of zero even though the object is marked loaded.
      AddToServerObjectSubObjectCache(parent);
    } // ctor

    /// <summary>
    /// Constructs an instance of the class.
    /// This constructor is utilized when SubObjects are being instantiated
    /// utitlizing data and an AssociationId.
    /// <br/><br/>
    /// This constructor loads the passed in data and sets the aid
    /// to the passed in AssociationId.
    /// </summary>
    /// <param name="data">The data to utilize when building or loading this object.</param>
    /// <param name="parent">The parent object.</param>
    /// <param name="aid">The AssociationId to use for this new object.</param>
    /// <param name="session">The session information.</param>
    internal NozzleChangerPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data, IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      //  Set the parent
      SetParent(parent, false, true);

      //  Load the data
      LoadData(data);

      //  Set the association id
      _aid = aid;

      // _aid is assigned after LoadData, so the association id is not yet set while the data is
      // being loaded.
      AddToServerObjectSubObjectCache(parent);
    } // ctor

    /// <summary>
    /// This method is called from the Loader to load the data.
    /// The data will be loaded into an object then the
    /// overloaded version of LoadData is called to load the data.
    /// Only overloads the LoadData method in the case of a derived type.
    /// </summary>
    /// <param name="data">ObjectBase data.</param> 
    internal override void LoadDataFromBase(ObjectBase data)
    {
      // Data of any other type is ignored without an error. The object's fields and its IsLoaded
      // flag stay as they were.
      if (data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition)
      {
        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition)data);
      }
    } // LoadDataFromBase

    /// <summary>
    /// This method loads the data into the object.
    /// </summary>
    /// <param name="data">What data to load into this object.</param>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data)
    {
      // Only allow one thread into the object to load it.
      lock (LockObject)
      {
        // The data's OID is read before anything else, so a null data argument throws here, inside
        // the lock.
        Logger.DoLog("Loading NozzleChangerPosition with OID: {0}", data.OID);


        // A resource object that is already loaded ignores every later load, so its cached values
        // never change. Objects that are not resource objects are reloaded on each call.
        if (IsLoaded && IsResourceObject)
          return;

        // IsLoaded stays false until the end of the load. If any step below throws, the object is
        // left marked as not loaded.
        IsLoaded = false;

        // A negative OID is replaced by the one recorded for it in the session's MapOids, and the
        // new value is written back into the caller's data object. For example, -7 becomes 1520 if
        // the map holds -7 → 1520. A negative OID with no entry in the map is kept as it is.
        if (data.OID < 0)
        {
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
        // fields
        SetOid(data.OID);
        _fieldSubID = data.SubID;
        _fieldAngle = data.Angle;
        _fieldOffsetX = data.OffsetX;
        _fieldOffsetY = data.OffsetY;
        _fieldOffsetZ = data.OffsetZ;

        // call the base LoadData for any base class updating
        base.LoadData(data);

        // From here on the object counts as a resource object. This is what makes later LoadData
        // calls stop at the early return above.
        SetAsResourceObject();

        // The cache key is the OID after mapping, so negative OIDs that have a MapOids entry are
        // cached under the mapped value.
        SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

        // IsLoaded is set only after the fields are copied and the cache entry is added.
        IsLoaded = true;
      } // lock

    } // LoadData

    public override void Reload()
    {

    } // Reload

    #endregion

    #region Properties

    /// <summary>
    /// Contains the restriction id of the nozzle changer position.
    /// </summary>
    [Documentation("Contains the restriction id of the nozzle changer position.")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int SubID { get { return _fieldSubID; } }

    /// <summary>
    /// Angle as expressed in radians for offset purposes.  Default: 0.0
    /// Different objects have different max/min values.
    /// </summary>
    [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Angle { get { return _fieldAngle; } }

    /// <summary>
    /// Offset X vector relative to the parent object in mm's.
    /// </summary>
    [Documentation("Offset X vector relative to the parent object in mm's.")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetX { get { return _fieldOffsetX; } }

    /// <summary>
    /// Offset Y vector relative to the parent object in mm's.
    /// </summary>
    [Documentation("Offset Y vector relative to the parent object in mm's.")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetY { get { return _fieldOffsetY; } }

    /// <summary>
    /// Offset Z vector relative to the parent object.  Default: 0.0 mm
    /// </summary>
    [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZ { get { return _fieldOffsetZ; } }

    #endregion
    #region IProxy Members

    /// <summary>
    /// Gets the channel this object is associated with.
    /// </summary>
    /// <returns>The channel this object is associated with.</returns>
    private INozzleChangerPosition GetChannel()
    {
      // A channel is requested from the SessionManager on every call, for the contract name and
      // this object's session.
      return SessionManager.GetChannel<INozzleChangerPosition>("INozzleChangerPosition", SessionInstance);
    } // GetChannel

    /// <summary>
    /// Gets the proxy information for the object.
    /// </summary>
    /// <returns>The proxy for the object.</returns>
    object IProxy.GetProxy()
    {
      return GetChannel();
    } // GetProxy

    #endregion
    #region IObject Members

    /// <summary>
    /// Finds the specified object.
    /// </summary>
    /// <param name="nOid">The OID of the object to find.</param>
    /// <returns>The associated object.</returns>
    public override IObject FindObject(int nOid)
    {
      IObject objFound = null;

      // Only the start message depends on debug logging. The result messages in finally are
      // written on every call.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindObject({0})", nOid, OID);
      }

      try
      {
        objFound = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        // A bare throw rethrows the exception with its stack trace intact. InternalFindObject has
        // already logged it once, so one failure produces two error entries.
        throw;
      }
      finally
      {
        // The finally block also runs when an exception was thrown. In that case objFound is still
        // null, so a failed search is also logged as "did not find" after the error entry.
        if (objFound != null)
        {
          Logger.DoLog("NozzleChangerPosition[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("NozzleChangerPosition[{1}].FindObject({0}) did not find Object", nOid, OID);
        }
      }

      return objFound;
    } // FindObject

    /// <summary>
    /// Finds the specified non-association object searching deep through all associations.
    /// Avoids infinite recursion in circular hierarchies.
    /// </summary>
    /// <param name="nOid">The OID of the object to find.</param>
    /// <returns>The associated non-association object.</returns>
    public override IObject FindObjectDeep(int nOid)
    {
      IObject objFound = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindObjectDeep({0})", nOid, OID);
      }

      try
      {
        objFound = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objFound != null)
        {
          Logger.DoLog("NozzleChangerPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("NozzleChangerPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
        }
      }

      return objFound;
    } // FindObjectDeep

    /// <summary>
    /// Gets the child server object based upon the original root being passed in.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If TRUE, only include loaded objects. Otherwise, load the objects as part of this operation.</param>
    /// <param name="nHierarchyLevel">The hierarchy level where this object was found.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "bOnlyIncludeLoaded")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nHierarchyLevel")]
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // This null check must stay outside the try. The finally block reads
      // dictServerObjects.Count, which would otherwise throw a second exception.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting NozzleChangerPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
      }

      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count covers every entry in the dictionary, including entries the caller added
        // before this call.
        Logger.DoLog("NozzleChangerPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
    } // GetChildServerObjects

    /// <summary>
    /// Gets the child sub object based upon the original root being passed in.
    /// </summary>
    /// <param name="childObjects">The collection of children to populate.</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // Null is rejected before the try so the error log below only records failures from the
      // search itself.
      if (childObjects == null) throw new ArgumentNullException("childObjects");

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    } // GetChildSubObjects

    /// <summary>
    /// Finds the specified server object.
    /// </summary>
    /// <param name="nServerObjectId">The server OID of the object to find.</param>
    /// <returns>The associated object.</returns>
    public override IObject FindServerObject(int nServerObjectId)
    {
      IObject objFound = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindServerObject({0})", nServerObjectId, OID);
      }

      try
      {
        objFound = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objFound != null)
        {
          Logger.DoLog("NozzleChangerPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("NozzleChangerPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
        }
      }

      return objFound;
    } // FindServerObject

    /// <summary>
    /// Checks to see if the specified object is referenced anywhere within the hierarchy.
    /// </summary>
    /// <param name="nOid">The OID of the referenced object.</param>
    /// <returns>True if the object is referenced someplace within the hierarchy.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      bool bReferenced = false;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting NozzleChangerPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
      }

      try
      {
        bReferenced = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // This runs on the exception path too, so a failed check is logged as returning false
        // before the exception is rethrown.
        Logger.DoLog("NozzleChangerPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
      }

      return bReferenced;
    } // IsReferencedInHierarchy

    #endregion
    #region IUndo Members

    /// <summary>
    /// Undoes the specified operation. Currently only handles custom
    /// properties. All others should be handled in IDS.
    /// </summary>
    /// <param name="operation">The UndoOperation to undo.</param>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is undone. Any further entries are not read here.
      UndoProperty property = operation[0];
      PropertyId propertyId = property.Id;
      object oValue = property.Value;

      PropertyId undonePropertyId = propertyId;

      // The custom handler receives the stored value and returns the value that is kept in the
      // operation.
      oValue = OnCustomUndo(propertyId, oValue);

      // Only the undo record is updated. None of this object's fields are assigned here.
      property.Value = oValue;
    } // Undo

    #endregion
    #region Virtual Methods

    /// <summary>
    /// <para>
    /// Finds the specified object.</para>
    /// </summary>
    /// <param name="nOid">The OID of the object to find.</param>
    /// <returns>The associated object.</returns>
    public override IObject InternalFindObject(int nOid)
    {
      try
      {
        // If this request for an OID is for this object, return this.
        if (OID == nOid)
        {
          return this;
        }

        IObject objFound = null;

        objFound = OnInternalFindObject(nOid);

        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    } // InternalFindObject

    /// <summary>
    /// <para>
    /// Finds the specified non-association object searching deep through all associations.
    /// </para>
    /// <para>
    /// Avoids infinite recursion in circular hierarchies.
    /// </para>
    /// </summary>
    /// <param name="nOid">The OID of the object to find.</param>
    /// <returns>The associated non-association object.</returns>
    public override IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        IObject objFound = null;

        // If this request for an OID is for this object, return this.
        if (OID == nOid)
        {
          return this;
        }

        objFound = OnInternalFindObjectDeep(nOid);

        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    } // InternalFindObjectDeep

    /// <summary>
    /// <para>
    /// Finds the specified server object.</para>
    /// </summary>
    /// <param name="nServerObjectId">The OID of the object to find.</param>
    /// <returns>The associated object.</returns>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        IObject objFound = null;

        // Unlike the other lookups, there is no self-match here. The search always goes straight
        // to the custom handler.
        objFound = OnInternalFindServerObject(nServerObjectId);

        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    } // InternalFindServerObject

    /// <summary>
    /// <para>
    /// Gets the child server object based upon the original root being passed in.</para>
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If TRUE, only include loaded objects. Otherwise, load the objects as part of this operation.</param>
    /// <param name="nHierarchyLevel">The hierarchy level where this object was found.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "bOnlyIncludeLoaded")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nHierarchyLevel")]
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
    } // InternalGetChildServerObjects

    /// <summary>
    /// <para>
    /// Gets the child sub object based upon the original root being passed in.</para>
    /// </summary>
    /// <param name="childObjects">The collection of children to populate.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    } // InternalGetChildSubObjects

    /// <summary>
    /// <para>
    /// Checks to see if the specified object is referenced anywhere within the hierarchy.</para>
    /// </summary>
    /// <param name="nOid">The OID of the referenced object.</param>
    /// <returns>True if the object is referenced someplace within the hierarchy.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        // If this request for an OID is for this object, return true.
        if (OID == nOid)
        {
          // An object counts as referenced when the OID is its own.
          return true;
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("NozzleChangerPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    } // InternalIsReferencedInHierarchy

    #endregion
  } // NozzleChangerPosition
}// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
