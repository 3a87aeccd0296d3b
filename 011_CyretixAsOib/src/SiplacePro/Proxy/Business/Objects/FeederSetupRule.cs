/*
 * Represents a feeder setup rule as read-only values copied from a data contract object: the rule
 * type, a station software version, a start and end track, and X and Y mount offsets. LoadData
 * copies those values, maps a temporary negative OID to its mapped value, and registers the object
 * in the session's ObjectCache as a static non-server object. After that first load, later loads
 * of the same object are ignored. The public search methods each wrap an Internal* counterpart
 * with logging; those counterparts match only this object's own OID and otherwise defer to the On*
 * hooks. The object reaches the service through a channel obtained from SessionManager.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


[System.Serializable]
public sealed partial class FeederSetupRule : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
  /// <summary>
  /// Runs after the serialized graph is rebuilt. The session is taken from
  /// Session.InitializingSessionForDeserialization, so that must be set before deserializing. Cache
  /// registration follows, because it needs _session, and parent links are restored last.
  /// </summary>
  void IDeserializationCallback.OnDeserialization(object sender)
  {
    // Restore missing 'SessionInstance' member(s) with reference to Session instance
    SetSessionInstance(Session.InitializingSessionForDeserialization);

    // Add to object cache
    if (_session != null && IsResourceObject)
    {
        // Keyed by OID, the same registration LoadData performs, so a deserialized resource object
        // can be found again through the cache.
        _session.ObjectCache.AddStaticNonServer(this.OID, this);
    }

    // Restore 'Parent' reference
    SetParentsAfterDeserialization();
  }
  
  #region Class member variables

  /// <summary>
  /// These fields are written only by LoadData. The public properties are get-only, so these
  /// initial values remain whenever no data is loaded.
  /// </summary>
  private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType _fieldRuleType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType.Undefined;
  private string _fieldStationSoftwareVersion = "";
  private int _fieldStartTrack = 0;
  private int _fieldEndTrack = 0;
  private double _fieldMountOffsetX = 0;
  private double _fieldMountOffsetY = 0;
  
  #endregion

  #region Class constructors
  /// <summary>
  /// Leaves every field at its default and sets no parent or session.
  /// </summary>
  internal FeederSetupRule()
  {
  }

  /// <summary>
  /// The parent is set before LoadData and the sub-object cache entry is added after it, so the
  /// cache entry sees the loaded OID.
  /// </summary>
  internal FeederSetupRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data, IObject parent, Session session) : base(session)
  {
    // Pass custom data to object instance
    SetParent(parent, false, true);
    LoadData(data);
    AddToServerObjectSubObjectCache(parent);
  }

  /// <summary>
  /// Marks the object loaded without calling LoadData, so RuleType stays Undefined, the tracks stay
  /// 0 and nothing is added to ObjectCache here.
  /// </summary>
  internal FeederSetupRule(IObject parent, AssociationId aid, Session session) : base(session)
  {
    SetParent(parent, false, true);
    _aid = aid;
    IsLoaded = true;

    AddToServerObjectSubObjectCache(parent);
  }

  /// <summary>
  /// Same order as the data-only constructor, with the association id stored after the values are
  /// loaded.
  /// </summary>
  internal FeederSetupRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data, IObject parent, AssociationId aid, Session session) : base(session)
  {
    SetParent(parent, false, true);
    LoadData(data);
    _aid = aid;
    AddToServerObjectSubObjectCache(parent);
  } 
  #endregion

  #region LoadData methods

  internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
  {
    // A null value or a contract of another type gives null here, and the call then does nothing
    // instead of throwing.
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule;
    if (dataObject != null)
      LoadData(dataObject);
  }

  internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data)
  {
    // The lock keeps a concurrent load from interleaving with the field copy and the IsLoaded flag
    // changes.
    lock (LockObject) 
    {
    // data must not be null, because its OID is read in this first step.
    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading {0} with OID: {1}", "FeederSetupRule", data.OID);

    // Avoid object replacement
    if (this.IsLoaded && IsResourceObject)
        return;

    // IsLoaded stays false while the fields are being replaced and is set back to true only at the
    // end of a successful load.
    this.IsLoaded = false;

    // Negative OIDs are temporary ids. If MapOids maps -5 to 1234, both data.OID and this object
    // become 1234. An unmapped negative id is kept as it is, and the caller's data object is
    // changed.
    if (data.OID < 0)
    {
        if (this.SessionInstance.MapOids.ContainsKey(data.OID))
            data.OID = this.SessionInstance.MapOids[data.OID];
    }
    SetOid(data.OID);
    // An enum cast does not check the value, so an integer with no named FeederSetupRuleType
    // member is stored unchanged.
    _fieldRuleType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType)data.RuleType_Int;
    _fieldStationSoftwareVersion = data.StationSoftwareVersion;
    _fieldStartTrack = data.StartTrack;
    _fieldEndTrack = data.EndTrack;
    _fieldMountOffsetX = data.MountOffsetX;
    _fieldMountOffsetY = data.MountOffsetY;
    // The base part is loaded after this class's own fields.
    base.LoadData(data);

    // Once marked as a resource object, the early return above makes every later LoadData a no-op,
    // so the first loaded values stay in force.
    SetAsResourceObject();
    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);

    IsLoaded = true;
    }// lock
  }
  
   
  public override void Reload()
  {
      // do nothing here because all objects of Non-Server objects type are marked as 'IsResourceObject' and are handled by the session
  }
  #endregion

  #region Base properties
  #endregion

  #region Class custom properties

    #region Attribute setup for RuleType
  [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType.Undefined)]
  [Documentation("Specifies the type of the rule")]
  [Model(true)]
    #endregion
  public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType RuleType
  {
    get
    {
      return _fieldRuleType;
    }
  }

    #region Attribute setup for StationSoftwareVersion
  /// <summary>
  /// The attributes are metadata only. This getter returns whatever LoadData stored, without
  /// checking length.
  /// </summary>
  [RangeValue(50)]
  [DefaultValue("")]
  [Documentation("Specifies a station software version in case the rule depends on this, otherwise, an empty string.")]
  [Model(true)]
    #endregion
    #region Stereotype of this property => Primitive
    [PropertyStereoType(PropertyType.Primitive)]
    #endregion
  public string StationSoftwareVersion
  {
    get
    {
      return _fieldStationSoftwareVersion;
    }
  }

    #region Attribute setup for StartTrack
  /// <summary>
  /// The 0 to 9999 range is declared, not enforced. Neither getter checks the range or that
  /// StartTrack is not greater than EndTrack.
  /// </summary>
  [RangeValue(0, 9999)]
  [DefaultValue(0)]
  [Documentation("Specifies the track of the table at which the rule starts.")]
  [Model(true)]
    #endregion
    #region Stereotype of this property => Primitive
    [PropertyStereoType(PropertyType.Primitive)]
    #endregion
  public int StartTrack
  {
    get
    {
      return _fieldStartTrack;
    }
  }

    #region Attribute setup for EndTrack
  [RangeValue(0, 9999)]
  [DefaultValue(0)]
  [Documentation("Specifies the track of the table at which the rule ends.")]
  [Model(true)]
    #endregion
    #region Stereotype of this property => Primitive
    [PropertyStereoType(PropertyType.Primitive)]
    #endregion
  public int EndTrack
  {
    get
    {
      return _fieldEndTrack;
    }
  }

    #region Attribute setup for MountOffsetX
  [DefaultValue(0)]
  [Documentation("Offset in X direction")]
  [Model(true)]
    #endregion
    #region Stereotype of this property => Primitive
    [PropertyStereoType(PropertyType.Primitive)]
    #endregion
  public double MountOffsetX
  {
    get
    {
      return _fieldMountOffsetX;
    }
  }

    #region Attribute setup for MountOffsetY
  [DefaultValue(0)]
  [Documentation("Offset in Y direction")]
  [Model(true)]
    #endregion
    #region Stereotype of this property => Primitive
    [PropertyStereoType(PropertyType.Primitive)]
    #endregion
  public double MountOffsetY
  {
    get
    {
      return _fieldMountOffsetY;
    }
  }
  #endregion

  #region Custom business logic

  #region Support for WCF Proxy -------------------------------------

  private Contracts.Service.Business.Objects.IFeederSetupRule GetChannel()
  {
    // A channel is requested by contract name and session on every call. No channel is cached in
    // this object.
    return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFeederSetupRule>("IFeederSetupRule", this.SessionInstance);
  }

  object IProxy.GetProxy()
  {
    // Exposes the same channel through the IProxy interface.
    return GetChannel();
  }

        #endregion

  #endregion

  #region Struct members

  #endregion



  #region Internal helper functions


  // Find methods
  public override IObject FindObject(int nOid) 
  {
    IObject lpoFound = null;
    // The start message is written only at debug level. The result message in finally is written
    // on every call.
    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRule[{1}]:FindObject({0})", nOid, this.OID);
    }
      
    try
    {
        lpoFound = InternalFindObject(nOid);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
    finally
    {
    if (lpoFound != null)
    {
      // After an exception lpoFound is still null, so the "did not find" message is logged before
      // the exception is rethrown.
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{2}].FindObject({0}) found object type: {1}", nOid, lpoFound.GetType().Name, this.OID);
    }
    else
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{1}].FindObject({0}) did not find Object", nOid, this.OID);
    }
    }
    return lpoFound;
  }
  // Find methods
  public override IObject FindObjectDeep(int nOid) 
  {
    IObject lpoFound = null;
    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRule[{1}]:FindObjectDeep({0})", nOid, this.OID);
    }
      
    try
    {
        // Like InternalFindObject, the deep variant matches only this object's OID before
        // deferring to its hook, since this object has no children of its own.
        lpoFound = InternalFindObjectDeep(nOid);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
    finally
    {
    if (lpoFound != null)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{2}].FindObjectDeep({0}) found object type: {1}", nOid, lpoFound.GetType().Name, this.OID);
    }
    else
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
    }
    }
    return lpoFound;
  }
  // GetChildServerObjects methods
  public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) 
  {
    // The null check comes before logging because the finally block reads dictServerObjects.Count.
    if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRule[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
    }
      
    try
    {
        // The internal method adds nothing, so the logged count is simply whatever the caller's
        // dictionary already held.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
    finally
    {
    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
    }
  }
  public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) 
  {
    // Rejects a null list before the empty internal method is called, so callers get the same
    // argument check as objects that do add children.
    if (childObjects == null) throw new ArgumentNullException("childObjects");
      
    try
    {
        InternalGetChildSubObjects(childObjects);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
  }
  // FindServerObject methods
  public override IObject FindServerObject(int nServerObjectId) 
  {
    IObject lpoFound = null;
    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRule[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
    }
      
    try
    {
        // Unlike FindObject, no check against this object's own OID is made. A result can come
        // only from OnInternalFindServerObject.
        lpoFound = InternalFindServerObject(nServerObjectId);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
    finally
    {
    if (lpoFound != null)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, lpoFound.GetType().Name, this.OID);
    }
    else
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
    }
    }
    return lpoFound;
  }
  // IsReferencedInHierarchy methods
  public override bool IsReferencedInHierarchy(int nOid) 
  {
    bool result = false;
    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    {
      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRule[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
    }
      
    try
    {
        // True at once when nOid equals this object's OID; otherwise the hook decides.
        result = InternalIsReferencedInHierarchy(nOid);
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
    finally
    {
    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID);
    }
    return result;
  }

  // IUndo method
  void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
  {
    // Only the first property of the operation is used. Its value goes through OnCustomUndo and is
    // written back into the UndoProperty. No field of this object is assigned here.
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
    PropertyId propertyId = prop.Id;
    var val = prop.Value;
    val = OnCustomUndo(propertyId, val);
    prop.Value = val;
  }
  #endregion
}
}
