using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>Read only type.  A SIPLACE Pro nozzle changer object.  These objects are created by SIPLACE Pro Desk and/or SIPLACE Editor.</summary>
  [Serializable]
  public sealed class ReceptacleNC : Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
  {
    #region private members

    private Double _fieldInnerDiameter;

    private Color _fieldColor;

    private Double _fieldOuterDiameter;

    private Double _fieldOffsetX;

    private Double _fieldOffsetY;

    private Int32 _fieldSequenceNumber;

    #region deserialize
    /// <summary>
    /// Called manually from FormatterHelper when restoring a serialized base class.
    /// Attached to serialized base class through BaseBase class. 
    /// </summary>
    /// <param name="sender"></param>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session must be attached before the cache is touched, because the cache is reached
      // through _session.
      SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

      #region restore to global cache
      //  Restore object into object cache in new session
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      #endregion
      // Parent links are restored last, after the object is attached to the session and re-cached.
      SetParentsAfterDeserialization();
    }
    #endregion

    /// <summary>
    /// The default of 1000 matches the upper bound of the RangeValue(0, 1000) attribute on
    /// MaximumNozzleLength. Instances built without data, such as through the AssociationId
    /// constructor, keep this value.
    /// </summary>
    private Double _fieldMaximumNozzleLength = 1000d;
    #endregion



    #region constructors
    //  Required by serialization (constructor will not be used).
    /// <summary>
    /// PRivate constructor only called by deserialization
    /// </summary>
    internal ReceptacleNC() : base()
    {
    }

    /// <summary>
    /// Constructs and initializes a newly created instance of a Business.Objects.ReceptacleNC.
    /// </summary>
    /// <param name="data">Contains data used to construct и initialize а Business.Objects.ReceptacleNC.</param>
    /// <param name="parent">The parent of the new Business.Objects.ReceptacleNC (if any).</param>
    /// <param name="session">SiplaceProDataClient session.</param>
    internal ReceptacleNC(Contracts.Data.Business.Objects.ReceptacleNC data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
      : base(session)
    {
      // The parent is set before LoadData so that the base load and the cache registration run on
      // an object that already has its parent.
      SetParent(parent, false, true);
      LoadData(data);

      // The sub-object cache registration comes last, once the OID and the fields have been
      // loaded.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Constructs and initializes a newly created instance of a Business.Objects.ReceptacleNC.
    /// </summary>
    /// <param name="parent">The parent or (where appropriate i.e. a Business.Object) owner of the new Business.Objects.ReceptacleNC.</param>
    /// <param name="aid">AssociationId (optional)</param>
    /// <param name="session">SiplaceProDataClient session.</param>
    internal ReceptacleNC(Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      // This constructor loads no data. The object is marked as loaded with its fields at their
      // defaults: 0, an empty Color and a maximum nozzle length of 1000. It also skips the
      // resource registration that LoadData performs.
      _aid = aid;
      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Constructs and initializes a newly created instance of a Business.Objects.ReceptacleNC.
    /// </summary>
    /// <param name="data">Contains data used to construct и initialize а Business.Objects.ReceptacleNC.</param>
    /// <param name="parent">The parent of the new Business.Objects.ReceptacleNC (if any).</param>
    /// <param name="aid">AssociationId (optional)</param>
    /// <param name="session">SiplaceProDataClient session.</param>
    internal ReceptacleNC(Contracts.Data.Business.Objects.ReceptacleNC data, Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      // The AssociationId is assigned after LoadData, so whatever LoadData or its base load sets
      // for _aid is overwritten by this argument.
      _aid = aid;

      AddToServerObjectSubObjectCache(parent);
    }
    #endregion constructors

    #region methods

    #region constructors
    /// <summary> 
    /// This method gets called internally to load the <see cref="ReceptacleNC"/> with data arriving from the Data Service Layer. 
    /// If overriding this method the derived classes method should always include a call to its base
    /// </summary>
    /// <param name="data">ObjectBase.</param>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other contract type is ignored without an error, and the object is left
      // unchanged.
      Contracts.Data.Business.Objects.ReceptacleNC dataTemp = data as Contracts.Data.Business.Objects.ReceptacleNC;

      if (dataTemp != null)
      {
        LoadData(dataTemp);
      }
    }

    /// <summary> 
    /// This method gets called internally to load the <see cref="ReceptacleNC"/> with data. 
    /// </summary>
    /// <param name="data"><see cref="Contracts.Data.Business.Objects.ReceptacleNC"/>.</param>
    internal void LoadData(Contracts.Data.Business.Objects.ReceptacleNC data)
    {
      // The lock covers the whole load, so a concurrent reader or a second load never sees a mix
      // of old and new field values or a half-set IsLoaded flag.
      lock (LockObject)
      {
        Common.Proxy.Logging.Logger.DoLog("Loading ReceptacleNC with OID: {0}", data.OID_Long);
        // A resource object that is already loaded is never overwritten. A later load for it
        // returns here without changing the OID, the fields or the cache entry.
        if (IsLoaded && IsResourceObject)
        {
          // This object is already loaded and is a resource object. Just return, do not reload.
          return;
        }

        // overwrite existing object with fresh data from database (we expect a similar object with a different OID - otherwise exception will be raised (refer AddStaticNonServer))
        this.IsLoaded = false;

        #region Resolve temporary oids
        // Lookup the MapOids collection and replace if exists.object
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        #endregion

        // The OID must be set before the cache registration further down, because that
        // registration is keyed by OID_Long.
        SetOid(data.OID_Long);
        this._fieldInnerDiameter = data.InnerDiameter;

        this._fieldColor = data.Color;

        this._fieldOuterDiameter = data.OuterDiameter;

        this._fieldOffsetX = data.OffsetX;

        this._fieldOffsetY = data.OffsetY;

        this._fieldSequenceNumber = data.SequenceNumber;

        // This overwrites the field initialiser's default of 1000 with whatever the data carries,
        // including zero.
        this._fieldMaximumNozzleLength = data.MaximumNozzleLength;
        // The base load runs after this class's own fields are copied and before the object is
        // marked as a resource and cached.
        base.LoadData(data);

          // Every load that gets this far marks the object as a resource object. That flag is what
          // makes the early return above skip any later load.
          SetAsResourceObject();
          // The object is registered in the session's non-server cache under its final OID. It
          // goes in only after SetOid and the base load have run.
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        
        // IsLoaded is set only after the cache registration. If any earlier step throws, the
        // object is left with IsLoaded false.
        IsLoaded = true;

      }
    }

    /// <summary> 
    ///This do-nothing default method is called to re-load this object with the latest values.
    /// <para>You should only call Reload() if you know that one of the property values of this object has changed and you need to know the new value.</para>
    /// <para>SIPLACE Pro schedules the Board for SchedulingOptimisationLevelMode.FullOptimisation after reloading or changing any property value.</para>
    /// </summary>
    public override void Reload() { }
    #endregion
    #region properties
    /// <summary>Read only.  Inner dimension of a nozzlechanger's receptacle.</summary>
    [DefaultValue(0)]
    [Documentation("Read only.  Inner dimension of a nozzlechanger's receptacle.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Double InnerDiameter
    {
      get
      {
        return this._fieldInnerDiameter;
      }
    }

    /// <summary>Changes an object's color in SIPLACE Pro Desk.</summary>
    [DefaultValue(null)]
    [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Color Color
    {
      get
      {
        return this._fieldColor;
      }
    }

    /// <summary>Read only.  Outer dimension of a nozzlechanger's receptacle.</summary>
    [DefaultValue(0)]
    [Documentation("Read only.  Outer dimension of a nozzlechanger's receptacle.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Double OuterDiameter
    {
      get
      {
        return this._fieldOuterDiameter;
      }
    }

    /// <summary>Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)</summary>
    [DefaultValue(0)]
    [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Double OffsetX
    {
      get
      {
        return this._fieldOffsetX;
      }
    }

    /// <summary>Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)</summary>
    [DefaultValue(0)]
    [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Double OffsetY
    {
      get
      {
        return this._fieldOffsetY;
      }
    }

    /// <summary>Read only.  Order of nozzles in a magazine (from left to right in descending rows).</summary>
    [DefaultValue(0)]
    [Documentation("Read only.  Order of nozzles in a magazine (from left to right in descending rows).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Int32 SequenceNumber
    {
      get
      {
        return this._fieldSequenceNumber;
      }
    }

    /// <summary>The maximum length of a nozzle which fits in the pocket. This is introduced because of the CPP heads nozzle magazines which have only 4 valid pockets for long nozzles.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
    [DefaultValue(1000)]
    [Documentation("The maximum length of a nozzle which fits in the pocket. This is introduced because of the CPP heads nozzle magazines which have only 4 valid pockets for long nozzles.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Double MaximumNozzleLength
    {
      // The getter returns the stored value exactly as loaded. The RangeValue bounds are not
      // applied anywhere in this class.
      get
      {
        return this._fieldMaximumNozzleLength;
      }
    }
    #endregion
    #endregion
    #region methods

    #region system
    /// <summary> 
    ///Determines the offset of this receptacle in mm.
    /// <para>Use GetOffset() within custom applicationsto determine the offset of 'this' receptacle, measured in mm.</para>
    /// </summary>
    /// <param name="pdX">[out] Reference to be modified with the mounting x offset, measured in mm.</param>
    /// <param name="pdY">[out] Reference to be modified with the mounting y offset, measured in mm.</param>
    public void GetOffset(out Double pdX, out Double pdY)
    {

      try
      {
      Double nX = 0;
      Double nY = 0;
        // An out parameter must be definitely assigned before the method returns, so both are set
        // to zero before anything can fail.
        pdX = 0;
        pdY = 0;

          // The retry count is shared by both branches and by both exception handlers. Each of the
          // helpers gets it by ref, so they can advance it, and the loop ends once it reaches the
          // session's MaxNumberOfRetryAttempts.
          Int32 retries = 0;
          // The lock serialises service calls on this object with LoadData, which takes the same
          // lock.
          lock (LockObject)
          {
            // If every attempt fails without an exception escaping, the loop simply ends. The
            // caller then gets the initial zeroes (0, 0), and nothing tells it that no call
            // succeeded.
            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // The service is called only when the session believes it is alive or is still
                // initialising. Otherwise the session is made to re-check liveness, and that check
                // counts against the retries.
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The service identifies the receptacle by its OID, its parent id and the server
                  // object id, so all three must already be set, which normally happens in
                  // LoadData and SetParent.
                  GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out nX, out nY);
                  // A successful call marks the session alive again, so later calls from other
                  // objects skip the alive check.
                  SessionInstance.IsServiceAlive = true;
                  break;
                } else {
                   Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                } 
              }
              catch (CommunicationException ce)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);

              }  // Extra check for proper handling of 'net.tcp://localhost:8888' URL's
              catch (System.Net.Sockets.SocketException soex)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, soex, SessionInstance);
              }
            }
          }

        // The out values are assigned only after the loop, from nX and nY, so they hold either the
        // service's result or the zeroes they started with.
        pdX = nX;
        pdY = nY;
        }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }

    }

    /// <summary>
    /// A channel is requested from the session manager on every call under the contract name
    /// "IReceptacleNC". Retries in GetOffset therefore ask for a channel again on each attempt.
    /// </summary>
    private Contracts.Service.Business.Objects.IReceptacleNC GetChannel()
    {
      return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IReceptacleNC>("IReceptacleNC", SessionInstance);
    }

    object Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Common mis-use of underlying functionality is to search for the 'base-type. This method allows support of that
    /// extra kind of search.
    /// </summary>
    /// <param name="nOid">OID.</param>
    /// <returns>See FindObject( uint nOid ) documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObject(Int32 nOid)
    {
      // The widening from Int32 to Int64 preserves every value, including negative temporary OIDs,
      // so both overloads find the same object.
      return FindObject((Int64)nOid);
    }

    /// <summary>
    /// Common mis-use of underlying functionality is to search for the 'base-type. This method allows support of that
    /// extra kind of search.
    /// </summary>
    /// <param name="nOid">OID.</param>
    /// <returns>See FindObject( uint nOid ) documentation for details.</returns>
    public override Architecture.Interfaces.IObject FindObject(Int64 nOid)
    {
      Architecture.Interfaces.IObject retVal = null;

      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindObject({0})",nOid,OID_Long);
      }

      try
      {
        retVal = InternalFindObject(nOid);
        return retVal;
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
      finally
      {
        if (retVal != null)
        {
          Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name,OID_Long);
        }
        else
        {
          Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
        }
      }
    }

    /// <summary>
    /// Common mis-use of underlying functionality is to search for the 'base-type. This method allows support 
    /// of that extra kind of search.
    /// </summary>
    /// <param name="nOid">OID.</param>
    /// <returns>See FindObjectDeep( int nOid ) documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
    {
      return FindObjectDeep((Int64)nOid);
    }

    /// <summary>
    /// Common mis-use of underlying functionality is to search for the 'base-type. This method allows support 
    /// of that extra kind of search.
    /// </summary>
    /// <param name="nOid">OID.</param>
    /// <returns>See FindObjectDeep( int nOid ) documentation for details.</returns>
    public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
    {
      Architecture.Interfaces.IObject retVal = null;

      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindObjectDeep({0})",nOid,OID_Long);
      }

      try
      {
        retVal = InternalFindObjectDeep(nOid);
        return retVal;
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
      finally
      {
        if (retVal != null)
        {
          Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name,OID_Long);
        }
        else
        {
          Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
        }
      }
    }

    /// <summary>
    /// Common method used to search the ServerObjects below this node in the hierarchy of Resources.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">True = only include loaded ServerObjects. False = include all ServerObjects.</param>
    /// <param name="nHierarchyLevel">1 for this ServerObject, 2 for its children.  Note: When a Business.Collection exists between
    /// two levels, that Collection does not add to the hierarchyLevel count (i.e., Board.PlacementSequence.Position is 
    /// ServerObject HierachyLevel 2).</param>
    /// <param name="dictServerObjects">An empty Dictionary of ServerObjectBase to be filled with the results of the search.
    /// The dictionary are used to hold the results with its KeyValuePairs containing the ServerObjectBase and its HierarchyLevel.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
    {
      // The argument is checked before the try block because the finally block reads
      // dictServerObjects.Count. A null argument would otherwise turn into a
      // NullReferenceException inside the finally.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }

      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
      }

      try
      {
        // For this class the internal method adds nothing, so the dictionary comes back with
        // whatever count it had on entry.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
      finally
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Internal method used to find SubObjects by involving the GetList system method.
    /// </summary>
    /// <param name="childObjects">An empty IObjectBase List to house the SubObjects collected.</param>
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        // For this class the internal method adds nothing, so the list is left as it was passed
        // in.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
    }

    /// <summary>
    /// This method is very specialized in that it requires the ServerObjectId for which
    /// you are trying to find.
    /// </summary>
    /// <param name="nServerObjectId">The ServerObjectId as defined by Siplace.</param>
    /// <returns>See FindServerObject( uint nOid ) documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
    {
      return FindServerObject((Int64)nServerObjectId);
    }

    /// <summary>
    /// This method is very specialized in that it requires the ServerObjectId for which
    /// you are trying to find.
    /// </summary>
    /// <param name="nServerObjectId">The ServerObjectId as defined by Siplace.</param>
    /// <returns>See FindServerObject( uint nOid ) documentation for details.</returns>
    public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
    {
      Architecture.Interfaces.IObject retVal = null;

      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);
      }

      try
      {
        retVal = InternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
      finally
      {
        if (retVal != null)
        {
          Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name,OID_Long);
        }
        else
        {
					Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
        }
      }
    }

    /// <summary>
    /// Method used to determine if this object is referenced in a hierarchy.
    /// </summary>
    /// <param name="nOid">OID of the object you are trying to find.</param>
    /// <returns>True on Found. False on NotFound.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(Int32 nOid)
    {
      return IsReferencedInHierarchy((Int64)nOid);
    }

    /// <summary>
    /// Method used to determine if this object is referenced in a hierarchy.
    /// </summary>
    /// <param name="nOid">OID of the object you are trying to find.</param>
    /// <returns>True on Found. False on NotFound.</returns>
    public override Boolean IsReferencedInHierarchy(Int64 nOid)
    {
      Boolean retVal = false;

      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);
      }

      try
      {
        retVal = InternalIsReferencedInHierarchy(nOid);
        return retVal;
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
      finally
      {
        // Logged on every path. If the internal call throws, the value logged is the initial
        // false.
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid,retVal,OID_Long);
      }
    }

    /// <summary> This method gets called internally to Undo operation. </summary>
    /// <param name="operation">UndoOperation.</param>
    void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
    {
      // Only the first property of the operation is read, and any further entries are ignored. An
      // empty operation fails at this indexer.
      Architecture.Rollback.UndoProperty property = operation[0]; // Only one property allowed to Undo

      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId prop_id = property.Id;
      Object prop_val = property.Value;

      // custom Undo
      prop_val = this.OnCustomUndo(prop_id, prop_val);
      // restore property
      property.Value = prop_val;
    }
    #endregion
    #region internal
    /// <summary> 
    /// Internal method that all public method's call to start to find OID.  This is a public template pattern and should not be overridden
    /// by users of this api.  
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">AnObjId.</param>
    /// <returns>See InternalFindObject documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
    {
      return InternalFindObject((Int64)nOid);
    }

    /// <summary> 
    /// Internal method that all public method's call to start to find OID.  This is a public template pattern and should not be overridden
    /// by users of this api.  
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">AnObjId.</param>
    /// <returns>See InternalFindObject documentation for details.</returns>
    public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
    {

      try
      {
        // A match on this object's own OID is answered locally, without calling the hook. Only
        // other OIDs go on to OnInternalFindObject.
        if (OID_Long == nOid)
        {
          return this;
        }

        return OnInternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
    }

    /// <summary> 
    /// Internal method that all public methods call to search this complete hierarchy.  
    /// This is a public template pattern and should not be overridden by users of this api.
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">OID of the object being searched for.</param>
    /// <returns>See InternalFindObjectDeep documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
    {
      return InternalFindObjectDeep((Int64)nOid);
    }

    /// <summary> 
    /// Internal method that all public methods call to search this complete hierarchy.  
    /// This is a public template pattern and should not be overridden by users of this api.
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">OID of the object being searched for.</param>
    /// <returns>See InternalFindObjectDeep documentation for details.</returns>
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
    {

      try
      {
        // As with InternalFindObject, the object's own OID returns this object, and the deep hook
        // is consulted only for other OIDs.
        if (OID_Long == nOid)
        {
          return this;
        }

        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
    }

    /// <summary> 
    /// This method is very specialized in that it requires the ServerObjectId for which you are trying to find.
    /// This method is meant to be overriden in derived classes when special action is required to find a Server object 
    /// that this object is the creator of.
    /// The implementation in this class tries to find the provided ServerObjectId on the current object to see if the
    /// current object knows about it.
    /// </summary>
    /// <param name="nServerObjectId">The ServerObjectId as defined by Siplace.</param>
    /// <returns>See InternalFindServerObject documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      return InternalFindServerObject((Int64)nServerObjectId);
    }

    /// <summary> 
    /// This method is very specialized in that it requires the ServerObjectId for which you are trying to find.
    /// This method is meant to be overriden in derived classes when special action is required to find a Server object 
    /// that this object is the creator of.
    /// The implementation in this class tries to find the provided ServerObjectId on the current object to see if the
    /// current object knows about it.
    /// </summary>
    /// <param name="nServerObjectId">The ServerObjectId as defined by Siplace.</param>
    /// <returns>See InternalFindServerObject documentation for details.</returns>
    public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      try
      {
        // Unlike the OID searches, there is no check against this object here. The lookup is
        // handed entirely to the hook.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
    }

    /// <summary> 
    /// Common method used to search the ServerObjects below this node in the hierarchy of Resources.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">True = only include loaded ServerObjects. False = include all ServerObjects.</param>
    /// <param name="nHierarchyLevel">1 for this ServerObject, 2 for its children.  Note: When a Business.Collection exists between
    /// two levels, that Collection does not add to the hierarchyLevel count (i.e., Board.PlacementSequence.Position is 
    /// ServerObject HierachyLevel 2).</param>
    /// <param name="dictServerObjects">An empty Dictionary of ServerObjectBase to be filled with the results of the search.
    /// The dictionary are used to hold the results with its KeyValuePairs containing the ServerObjectBase and its HierarchyLevel.</param>
    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
    {
    }

    /// <summary> 
    /// Internal method used to find SubObjects by involving the GetList system method.
    /// </summary>
    /// <param name="childObjects">An empty IObject List to house the SubObjects collected.</param>
    public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
    }

    /// <summary> 
    /// Internal method that all public methods call to search this complete hierarchy.  
    /// This is a public template pattern and should not be overridden by users of this api.
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">OID of the object being searched for.</param>
    /// <returns>See InternalIsReferencedInHierarchy documentation for details.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
    {
      return InternalIsReferencedInHierarchy((Int64)nOid);
    }

    /// <summary> 
    /// Internal method that all public methods call to search this complete hierarchy.  
    /// This is a public template pattern and should not be overridden by users of this api.
    /// Ideally this should be protected but C# family of languages does not support the need of Template Pattern and must be made public to achieve desired functionality.
    /// </summary>
    /// <param name="nOid">OID of the object being searched for.</param>
    /// <returns>See InternalIsReferencedInHierarchy documentation for details.</returns>
    public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
    {

      try
      {
        // An object always counts as referenced in its own hierarchy. Any other OID is decided by
        // the hook.
        if (OID_Long == nOid)
        {
          return true;
        }


        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
      throw;
      }
    }

    #endregion
    #endregion
  }
}
