/*
 * Proxy-side model of a fixed processing feeder division, holding the ID, offsets, sizes, shape,
 * color and area offsets copied from a contract data object. Internal constructors attach the
 * parent, load the data under a lock and register the instance both in the session's object cache
 * and with the parent's sub-object cache. After deserialization the session, the cache entry and
 * the parent links are restored. The lookup methods match on the object's own OID and otherwise
 * defer to On... hooks, and the public wrappers add logging and rethrow errors. Undo swaps a
 * stored value with the current field, so replaying the operation reverses it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  [Serializable()] 
  public sealed partial class FixedProcessingFeederDivision
    : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region IDeserializationCallback Members

    /// <summary>
    /// Runs after the formatter has rebuilt the object graph. The session is reset first because
    /// the two steps that follow read the session and its object cache.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      //_________________________________________________________________________
      // Reset session instance
      //
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      //_________________________________________________________________________
      // Cache deserialized instance in session instance
      //
      if ((_session != null) && IsResourceObject)
      {
        // Only resource objects are re-registered, keyed by OID, so that lookups by OID in this
        // session can resolve to this deserialized instance.
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      //_________________________________________________________________________
      // Set/fix parent-children relationship
      //
      SetParentsAfterDeserialization();
    }

    #endregion

    #region Constructor[s] copy from code generated data objects

    /// <summary>
    /// Parameterless constructor
    /// </summary>
    internal FixedProcessingFeederDivision()
    {
    }

    /// <summary>
    /// Builds the object from contract data. The parent is attached before LoadData runs, and
    /// registration in the parent's sub-object cache comes last, after LoadData has assigned the
    /// OID.
    /// </summary>
    internal FixedProcessingFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data, IObject parent, Session session)
      : base(session)
    {
      SetParent(parent, false, true);

      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates an instance tied to an association id without any data. IsLoaded is set directly, so
    /// every field keeps its initializer (for example ID 1 and Shape Rectangle), and no OID is
    /// assigned in this constructor.
    /// </summary>
    internal FixedProcessingFeederDivision(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
      : base(session)
    {
      SetParent(parent, false, true);

      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the data constructor, but it also records the association id after the data has been
    /// loaded.
    /// </summary>
    internal FixedProcessingFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
      : base(session)
    {
      SetParent(parent, false, true);

      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }


    /// <summary>
    /// Entry point for loading through the base data type. Data of any other concrete type, or
    /// null, fails the 'as' cast and is ignored without an error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision localData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision;

      if (localData != null)
      {
        LoadData(localData);
      }
    }

    #endregion

    #region Methods: Reflection, LoadData etc...

    /// <summary>
    /// Copies every contract field into the backing fields inside LockObject, so concurrent loads
    /// of the same instance do not interleave.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data)
    {
      lock (LockObject)
      {
        Logger.DoLog( "Loading FixedProcessingFeederDivision with OID: {0}", data.OID_Long);
        
        //_____________________________________________________________________
        // Don't fill an already filled object if it is a resource object
        //
        if (IsLoaded && IsResourceObject)
        {
          // A resource object that has finished loading is treated as fixed: a second load returns
          // here and leaves its values and its cache entry unchanged.
          return;
        }

        // The object is marked not loaded while its fields are overwritten. IsLoaded becomes true
        // again only after the cache registration at the end, so an exception partway through
        // leaves it false.
        IsLoaded = false;

        //_______________________________________________________________________
        // Collision handling happens here
        //
        if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          // Negative OIDs found in the session's MapOids table are replaced by their mapping. For
          // example, -7 mapped to 1500 becomes 1500. The passed-in data object itself is
          // rewritten, so the caller also sees the mapped OID; non-negative or unmapped OIDs pass
          // through unchanged.
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        SetOid(data.OID_Long);
        _fieldID = data.ID;
        _fieldOffsetX = data.OffsetX;
        _fieldOffsetY = data.OffsetY;
        _fieldOffsetZ = data.OffsetZ;
        _fieldSizeX = data.SizeX;
        _fieldSizeY = data.SizeY;
        // Shape arrives as an integer and is cast to Shape2D without a range check. An integer
        // that matches no member is stored as is.
        _fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D)data.Shape_Int;
        _fieldColor = data.Color;
        _fieldAreaOffsetX = data.AreaOffsetX;
        _fieldAreaOffsetY = data.AreaOffsetY;

        base.LoadData(data);

        // Once the object is marked as a resource here, the next LoadData call on this instance
        // returns early at the check above.
        SetAsResourceObject();

        // Registered under the OID set above, which is the mapped value when a collision was
        // resolved.
        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reload Stateless Object
    /// </summary>
    /// <remarks>Not available for stateless since we don't have an OID to search in the server's cache</remarks>
    public override void Reload()
    {
    }

    #endregion

    #region Public properties

    /// <summary>
    /// ID, like every property below, has only a getter, and its backing field is written by
    /// LoadData and Undo. DefaultValue(1) matches the _fieldID initializer.
    /// </summary>
    [DefaultValue(1), Documentation("Id"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public int ID
    {
      get { return _fieldID; }
    }
    
    [DefaultValue(0), Documentation("Offset in X"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double OffsetX
    {
      get { return _fieldOffsetX; }
    }
    
    [DefaultValue(0), Documentation("Offset in Y"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double OffsetY
    {
      get { return _fieldOffsetY; }
    }
    
    [DefaultValue(0), Documentation("Offset in Z"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZ
    {
      get { return _fieldOffsetZ; }
    }
    
    [DefaultValue(0), Documentation("Size in X"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double SizeX
    {
      get { return _fieldSizeX; }
    }
    
    [DefaultValue(0), Documentation("Size in Y"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double SizeY
    {
      get { return _fieldSizeY; }
    }
    
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D.Rectangle), Documentation("Defines the shape of the processing division"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D Shape
    {
      get { return _fieldShape; }
    }
    
    [DefaultValue(null), Documentation("Color of the division"), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public System.Drawing.Color Color
    {
      get { return _fieldColor; }
    }
    
    [DefaultValue(0), Documentation("Position in X of the division area relative to the division offset in [mm]."), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double AreaOffsetX
    {
      get { return _fieldAreaOffsetX; }
    }
    
    [DefaultValue(0), Documentation("Position in Y of the division area relative to the division offset in [mm]."), Model(true), PropertyStereoType(PropertyType.Primitive)]
    public double AreaOffsetY
    {
      get { return _fieldAreaOffsetY; }
    }
    

    #endregion

    #region Local property methods (GetChannel, Get|Set_..., LoadPropertyAttributes ...)

    /// <summary>
    /// Resolves the typed service channel for this contract by its interface name within this
    /// object's session. Nothing is cached here; each call goes to SessionManager.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFixedProcessingFeederDivision GetChannel()
    {
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFixedProcessingFeederDivision>("IFixedProcessingFeederDivision", SessionInstance);
    }

    /// <summary>
    /// Exposes that channel through IProxy.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }

    #endregion

    #region IObject members


    /// <summary>
    /// The obsolete int overloads widen the OID to long and forward, so all of the logic lives in
    /// the long versions.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      return this.FindObject((long)nOid);
    }

    /// <summary>
    /// Public wrapper around InternalFindObject that adds logging. The start message is written
    /// only at debug level, while the result message in finally is written on every path. On an
    /// exception retVal is still null, so finally logs "did not find" before the exception is
    /// rethrown unchanged.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject retVal = null;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindObject({0})", nOid, this.OID_Long);

      try
      {
        retVal = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("FixedProcessingFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
        }
        else
        {
          Logger.DoLog("FixedProcessingFeederDivision[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
        }
      }

      return retVal;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return this.FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same wrapping as FindObject, around the deep search.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      IObject retVal = null;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

      try
      {
        retVal = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("FixedProcessingFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
        }
        else
        {
          Logger.DoLog("FixedProcessingFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
        }
      }

      return retVal;
    }

    /// <summary>
    /// The null check comes before the try block because finally reads dictServerObjects.Count.
    /// Since InternalGetChildServerObjects adds nothing, the logged count equals the number of
    /// entries the caller passed in.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }
      if (Logger.IsDebugEnabled) Logger.DoLog("Starting FixedProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

      try
      {
        this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        return;
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("FixedProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Rejects a null list, then delegates. Unlike the other wrappers it logs no start or result
    /// message, only exceptions.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        this.InternalGetChildSubObjects(childObjects);
        return;
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return this.FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
    /// FindObject.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject retVal = null;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
      try
      {
        retVal = this.InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("FixedProcessingFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long);
        }
        else
        {
          Logger.DoLog("FixedProcessingFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
        }
      }

      return retVal;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return this.IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// The value is returned from inside try, but finally still runs and logs it. After an
    /// exception it logs false before rethrowing.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool retVal = false;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

      try
      {
        retVal = this.InternalIsReferencedInHierarchy(nOid);
        return retVal;
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("FixedProcessingFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
      }
    }

    #endregion

    /// <summary>
    /// Applies one undo step by swapping: the field takes the saved value and the property receives
    /// the field's previous value, so applying the same operation again reverses it. For example,
    /// with _fieldSizeX at 12.5 and a saved value of 10, afterwards the field is 10 and
    /// property.Value is 12.5. Only the first entry of the operation is read.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // undo always has exactly one (the) property in its list
      UndoProperty property = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
      object saveValue = property.Value;

      // Each case unboxes with a cast, so the saved value must be a boxed value of exactly the
      // field's type: int for ID, double for the offsets and sizes, Shape2D or Color. Any other
      // type throws InvalidCastException.
      switch (propertyId)
      {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_ID:
          // Logs the current field value and the value about to be restored, before the swap.
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldID.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            // The old value is boxed into __tmp before the field is overwritten, so that it can be
            // handed back through property.Value.
            object __tmp = this._fieldID;
            this._fieldID = (int)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_OffsetX:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldOffsetX;
            this._fieldOffsetX = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_OffsetY:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldOffsetY;
            this._fieldOffsetY = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_OffsetZ:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZ.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldOffsetZ;
            this._fieldOffsetZ = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_SizeX:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeX.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldSizeX;
            this._fieldSizeX = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_SizeY:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeY.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldSizeY;
            this._fieldSizeY = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_Shape:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldShape.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldShape;
            this._fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_Color:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldColor;
            this._fieldColor = (System.Drawing.Color)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_AreaOffsetX:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAreaOffsetX.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldAreaOffsetX;
            this._fieldAreaOffsetX = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FixedProcessingFeederDivision_AreaOffsetY:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAreaOffsetY.ToString() + "] Orig Value = [" + ((saveValue == null) ? null : saveValue.ToString()) + "].", "Undo");
          {
            object __tmp = this._fieldAreaOffsetY;
            this._fieldAreaOffsetY = (double)saveValue;
            saveValue = __tmp;
          }
          break;
        default:
          // Property ids not handled above go to OnCustomUndo, and its return value is stored back
          // in the same way as a swapped field value.
          saveValue = OnCustomUndo(propertyId, saveValue);
          break;
      }

      // set the new old value
      property.Value = saveValue;
    }

    #region Methods: InternalFind[Deep|ServerObject]

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return this.InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Matches this object by its own OID first. Any other OID is passed to the
    /// OnInternalFindObject hook, whose result, possibly null, is returned.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return this.InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same self check as InternalFindObject, followed by the deep hook.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }


    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return this.InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Unlike the other searches, there is no comparison with this object's OID; the result comes
    /// entirely from OnInternalFindServerObject.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        return this.OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// This type adds no child server objects or sub-objects, so both collectors leave the caller's
    /// collection unchanged.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
    }
    public override void InternalGetChildSubObjects(List<IObject> childObjects) {
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return this.InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// An OID equal to this object's own counts as referenced; for any other OID the hook decides.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("FixedProcessingFeederDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
  }
}
