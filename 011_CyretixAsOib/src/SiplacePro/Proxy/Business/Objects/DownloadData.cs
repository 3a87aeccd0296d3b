namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
//---------------------
// REFERENCES
//---------------------
using System;
using ServiceModel = System.ServiceModel;
using Net = System.Net;
using Collections = System.Collections.Generic;
using ComponentModel = System.ComponentModel;
using Reflection = System.Reflection;
using Serialization = System.Runtime.Serialization;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchIF = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchAtt = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchCol = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchRb = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchSer = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serializers;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyConvert = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Converters;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyServ = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyUtils = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;

/// <summary>
/// DownloadData type proxy
/// </summary>
[Serializable]
public sealed class DownloadData : ProxyArch.BaseClasses.NonServerObjectBase, Serialization.IDeserializationCallback, ProxyArchIF.IProxy, ProxyArchIF.IUndo
{
  /// <summary>Backing field of LastDownloadRecipeData1.</summary>
  private ProxyBiz.LastDownloadRecipeData _fieldLastDownloadRecipeData1;
  /// <summary>Backing field of LastDownloadRecipeData2.</summary>
  private ProxyBiz.LastDownloadRecipeData _fieldLastDownloadRecipeData2;
  /// <summary>Backing field of LastDownloadSetupData.</summary>
  private ProxyBiz.LastDownloadSetupData _fieldLastDownloadSetupData;

  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="objLastDownloadRecipeData1">Optionally Initialize the Aggregate LastDownloadRecipeData1 with supplied Proxy object</param>
  /// <param name="objLastDownloadRecipeData2">Optionally Initialize the Aggregate LastDownloadRecipeData2 with supplied Proxy object</param>
  /// <param name="objLastDownloadSetupData">Optionally Initialize the Aggregate LastDownloadSetupData with supplied Proxy object</param>
  [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DownloadData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
  public DownloadData
    (
    ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,
    ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,
    ProxyBiz.LastDownloadSetupData objLastDownloadSetupData
    )
  {
    // No session is passed to the base constructor, so SessionInstance comes from the base's
    // parameterless constructor. The Obsolete text limits this to one adapter.
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData(objLastDownloadRecipeData1==null?0:objLastDownloadRecipeData1.OID,objLastDownloadRecipeData2==null?0:objLastDownloadRecipeData2.OID,objLastDownloadSetupData==null?0:objLastDownloadSetupData.OID)");
    }

    using (ProxyArchObj.TransactionScope scope = new ProxyArchObj.TransactionScope(this.SessionInstance))
    {
      int retryAttemptCounter;
      // The for header never advances the counter. Only ForceCheckAlive and
      // HandleCommunicationError change it, through ref, so failed liveness checks and
      // communication errors use up the attempts. The loop ends on success (break), on any other
      // exception (rethrown), or when the counter reaches MaxNumberOfRetryAttempts.
      for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          //only check for alive if not alive already - done for performance reasons
          if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
          {
            // The continue skips the service call, so the liveness test is checked again with the
            // updated counter. While the session is initializing, the test is bypassed and the
            // call goes straight out.
            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
            continue;
          }
          ProxyData.Business.Objects.DownloadData internalData = new ProxyData.Business.Objects.DownloadData();

          // Only the OIDs of the supplied aggregates are sent, not their data. A null argument
          // leaves that association unset in the request.
          if (objLastDownloadRecipeData1 != null)
            internalData.LastDownloadRecipeData1 = new ProxyData.Business.Objects.LastDownloadRecipeData() { OID = objLastDownloadRecipeData1.OID };

          if (objLastDownloadRecipeData2 != null)
            internalData.LastDownloadRecipeData2 = new ProxyData.Business.Objects.LastDownloadRecipeData() { OID = objLastDownloadRecipeData2.OID };

          if (objLastDownloadSetupData != null)
            internalData.LastDownloadSetupData = new ProxyData.Business.Objects.LastDownloadSetupData() { OID = objLastDownloadSetupData.OID };

          // LoadData builds this instance from what the service returns, not from the arguments.
          // IsServiceAlive is set only after both the call and the load have succeeded.
          this.LoadData(this.GetChannel().CreateWithInitialData(internalData));
          this.SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (ServiceModel.CommunicationException exc)
        {
          // In WCF, FaultException derives from CommunicationException, so faults returned by the
          // service are also routed to the retry handling here.
          ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
        }
        catch (Net.Sockets.SocketException exc)
        {
          ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
        }
        catch (Exception exc)
        {
          // Any other exception is logged and rethrown at once, with no retry. The constructor
          // then does not complete, so the caller gets no instance.
          Logger.DoLog("DownloadData(ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,ProxyBiz.LastDownloadSetupData objLastDownloadSetupData): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Commit runs after the loop whether the loop ended through break or because the retry count
      // ran out. Only an exception escaping the loop skips it.
      scope.Commit();
    }
  }

  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="objLastDownloadRecipeData1">Optionally Initialize the Aggregate LastDownloadRecipeData1 with supplied Proxy object</param>
  /// <param name="objLastDownloadRecipeData2">Optionally Initialize the Aggregate LastDownloadRecipeData2 with supplied Proxy object</param>
  /// <param name="objLastDownloadSetupData">Optionally Initialize the Aggregate LastDownloadSetupData with supplied Proxy object</param>
  /// <param name="session">ProxyArch Session to specify which adapter this ServerObject will be created for.</param>
  public DownloadData
    (
    ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,
    ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,
    ProxyBiz.LastDownloadSetupData objLastDownloadSetupData,
    ProxyArchObj.Session session
    
    )
    : base(session)
  {
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData(objLastDownloadRecipeData1==null?0:objLastDownloadRecipeData1.OID,objLastDownloadRecipeData2==null?0:objLastDownloadRecipeData2.OID,objLastDownloadSetupData==null?0:objLastDownloadSetupData.OID)");
    }

    using (ProxyArchObj.TransactionScope scope = new ProxyArchObj.TransactionScope(this.SessionInstance))
    {
      int retryAttemptCounter;
      // Same retry scheme as the parameterless-session constructor above, but for the session
      // passed in.
      for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          //only check for alive if not alive already - done for performance reasons
          if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
          {
            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
            continue;
          }
          ProxyData.Business.Objects.DownloadData internalData = new ProxyData.Business.Objects.DownloadData();

          if (objLastDownloadRecipeData1 != null)
            internalData.LastDownloadRecipeData1 = new ProxyData.Business.Objects.LastDownloadRecipeData() { OID = objLastDownloadRecipeData1.OID };

          if (objLastDownloadRecipeData2 != null)
            internalData.LastDownloadRecipeData2 = new ProxyData.Business.Objects.LastDownloadRecipeData() { OID = objLastDownloadRecipeData2.OID };

          if (objLastDownloadSetupData != null)
            internalData.LastDownloadSetupData = new ProxyData.Business.Objects.LastDownloadSetupData() { OID = objLastDownloadSetupData.OID };

          this.LoadData(this.GetChannel().CreateWithInitialData(internalData));
          this.SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (ServiceModel.CommunicationException exc)
        {
          ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
        }
        catch (Net.Sockets.SocketException exc)
        {
          ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
        }
        catch (Exception exc)
        {
          Logger.DoLog("DownloadData(ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,ProxyBiz.LastDownloadSetupData objLastDownloadSetupData, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      scope.Commit();
    }
  }    

  /// <summary>
  /// IDeserializationCallback Members
  /// </summary>
  void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
  {
    // The session is switched before any cache registration, so the static cache entry below
    // belongs to the deserialization session.
    SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
    if (_session != null && IsResourceObject)
    {
      _session.ObjectCache.AddStaticNonServer(OID, this);
    }
    // Parent links are restored last, after the session and the cache entry are in place.
    SetParentsAfterDeserialization();
  }

  /// <summary>
  /// Constructor
  /// </summary>
  [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DownloadData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
  public DownloadData
    ()
  {
    // Unlike the constructors that take initial aggregates, this one opens no TransactionScope
    // around the Create call.
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData()");
    }

    int retryAttemptCounter;
    // Same retry scheme as the first constructor.
    for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
    {
      try
      {
        //only check for alive if not alive already - done for performance reasons
        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
        {
          ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
          continue;
        }
        // Create takes no arguments, so all three aggregates come only from the returned data.
        this.LoadData(this.GetChannel().Create());
        this.SessionInstance.IsServiceAlive = true;
        break;
      }
      catch (ServiceModel.CommunicationException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Net.Sockets.SocketException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DownloadData(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }
  }

  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="session">ProxyArch Session to specify which adapter this ServerObject will be created for.</param>
  public DownloadData
    (
    ProxyArchObj.Session session
    )
    : base(session)
  {
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData()");
    }

    int retryAttemptCounter;
    // Same retry scheme, on the session passed to the base constructor.
    for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
    {
      try
      {
        //only check for alive if not alive already - done for performance reasons
        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
        {
          ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
          continue;
        }
        this.LoadData(this.GetChannel().Create());
        this.SessionInstance.IsServiceAlive = true;
        break;
      }
      catch (ServiceModel.CommunicationException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Net.Sockets.SocketException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DownloadData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }
  }    

  /// <summary>
  /// Constructor used by Session for creating known ServerObjects and NamedObjects.
  /// </summary>
  /// <param name="data">Contract data to initialize ServerObject</param>
  /// <param name="parent">Parent of ServerObject or NamedObject</param>
  /// <param name="session">Session instance that created this ServerObject or NamedObject</param>
  internal DownloadData
    (
    ProxyData.Business.Objects.DownloadData data,
    ProxyArchIF.IObject parent,
    ProxyArchObj.Session session
    )
    : base(session)
  {
    // The parent is attached before LoadData runs, so the load and the cache registration happen
    // with the parent already set. This constructor passes true as the first SetParent flag, where
    // the other internal constructors pass false.
    this.SetParent(parent, true, true);
    this.LoadData(data);

    //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
    //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
    //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
    //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
    this.AddToServerObjectSubObjectCache(parent);
  }

  /// <summary>
  /// Constructor used by Session for creating known ServerObjects and NamedObjects.
  /// </summary>
  /// <param name="data">Contract data to initialize ServerObject</param>
  /// <param name="parent">Parent of ServerObject or NamedObject</param>
  /// <param name="aid">Association Identifier of ServerObject or NamedObject</param>
  /// <param name="session">Session instance that created this ServerObject or NamedObject</param>
  internal DownloadData
    (
    ProxyData.Business.Objects.DownloadData data,
    ProxyArchIF.IObject parent,
    ProxyTypes.AssociationId aid,
    ProxyArchObj.Session session
    )
    : base(session)
  {
    this.SetParent(parent, false, true);
    this.LoadData(data);
    // The association ID is stored after the load. OnUpdatedAssociation later sends it to the
    // service as an int.
    _aid = aid;

    //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
    //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
    //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
    //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
    this.AddToServerObjectSubObjectCache(parent);
  }

  /// <summary>
  /// Constructor used to create an object from an Notification creation of this object.
  /// </summary>
  /// <param name="parent">Parent of ServerObject or NamedObject</param>
  /// <param name="notificationCreate">Notification Create containing parent and object type for this instance</param>
  /// <param name="session">Session instance that created this ServerObject or NamedObject</param>
  internal DownloadData
    (
    ProxyArchIF.IObject parent,
    ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
    ProxyArchObj.Session session
    )
    : base(session, notificationCreate)
  {
    this.SetParent(parent, false, true);
    UpdateObjectType(ProxyTypes.ObjectType.DownloadData);
    // A create notification may carry no update packets. When it has them, they are applied before
    // the object is marked loaded.
    if (notificationCreate.NotificationUpdate != null)
    {
      this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
    }
    IsLoaded = true; //we created completely from notification object, so we are already loaded!

    //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
    //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
    //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
    //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
    this.AddToServerObjectSubObjectCache(parent);
  }

  /// <summary>
  /// Constructor used to create an object from an Notification creation of this object, basic no update packets version.
  /// </summary>
  /// <param name="parent">Parent of ServerObject or NamedObject</param>
  /// <param name="aid">Association Identifier of ServerObject or NamedObject</param>
  /// <param name="session">Session instance that created this ServerObject or NamedObject</param>
  internal DownloadData
    (
    ProxyArchIF.IObject parent,
    ProxyTypes.AssociationId aid,
    ProxyArchObj.Session session
    
    )
    : base(session)
  {
    this.SetParent(parent, false, true);
    UpdateObjectType(ProxyTypes.ObjectType.DownloadData);
    _aid = aid;
    // No data or update packets arrive here, so all three aggregates stay null until later
    // notifications fill them. Because IsLoaded is already true, LoadData returns at once if this
    // is a resource object.
    IsLoaded = true; //we created completely from notification object, so we are already loaded!

    //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
    //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
    //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
    //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
    this.AddToServerObjectSubObjectCache(parent);
  }    

  /// <summary>
  /// Used by ProxyBiz.Base objects when subscribing and creating a new ServerObject
  /// </summary>
  /// <param name="data">Data from Service</param>
  internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
  {
    // Contract data of any other type is ignored without an error.
    ProxyData.Business.Objects.DownloadData internalData = data as ProxyData.Business.Objects.DownloadData;
    if (internalData != null)
    {
      this.LoadData(internalData);
    }
  }

  /// <summary>
  /// Method to load new data into this object.
  /// </summary>
  /// <param name="data">Contract data for this object type</param>
  internal void LoadData(ProxyData.Business.Objects.DownloadData data)
  {
    lock (this.LockObject())
    {
      // A resource object that has finished loading is never loaded again, so Reload and
      // LoadDataFromBase still reach this point but leave its three children as they are.
      if (IsLoaded && IsResourceObject)
      {
        return;
      }
      Logger.DoLog("Loading DownloadData with OID: {0}", data.OID);
      // IsLoaded stays false from here until the last line. If any step below throws, the lock is
      // released but the object is left marked as not loaded.
      this.IsLoaded = false;
      // A negative OID that has an entry in the session's MapOids table is replaced by the mapped
      // value in the contract data itself, before SetOid. The cache key, the base data and this
      // object's OID then all use the mapped value. A negative OID with no entry is kept as it is.
      if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID))
      {
        data.OID = SessionInstance.MapOids[data.OID];
      }
      base.SetOid(data.OID);
      base.LoadData(data);

      // The cache is keyed by OID, so this registration must come after SetOid.
      SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

      if (data.LastDownloadRecipeData1 != null)
      {
        // The existing child proxy is refreshed in place only when both its OID and its object
        // type match the incoming data. Otherwise a proxy is fetched or created for the new data
        // and replaces the field. Callers still holding the previous child instance keep that
        // instance.
        if (_fieldLastDownloadRecipeData1 != null && _fieldLastDownloadRecipeData1.OID == data.LastDownloadRecipeData1.OID && (int)_fieldLastDownloadRecipeData1.ObjectType == data.LastDownloadRecipeData1.ObjectType_Int)
        {
          _fieldLastDownloadRecipeData1.LoadData(data.LastDownloadRecipeData1);
        }
        else
        {
          _fieldLastDownloadRecipeData1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.LastDownloadRecipeData, ProxyBiz.LastDownloadRecipeData>(SessionInstance, data.LastDownloadRecipeData1, this, ProxyTypes.AssociationId.DownloadData_m_spLastDownloadRecipeData1, false);
        }
      }
      else
      {
        // A missing child in the service data clears the association locally.
        _fieldLastDownloadRecipeData1 = null;
      }

      if (data.LastDownloadRecipeData2 != null)
      {
        if (_fieldLastDownloadRecipeData2 != null && _fieldLastDownloadRecipeData2.OID == data.LastDownloadRecipeData2.OID && (int)_fieldLastDownloadRecipeData2.ObjectType == data.LastDownloadRecipeData2.ObjectType_Int)
        {
          _fieldLastDownloadRecipeData2.LoadData(data.LastDownloadRecipeData2);
        }
        else
        {
          _fieldLastDownloadRecipeData2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.LastDownloadRecipeData, ProxyBiz.LastDownloadRecipeData>(SessionInstance, data.LastDownloadRecipeData2, this, ProxyTypes.AssociationId.DownloadData_m_spLastDownloadRecipeData2, false);
        }
      }
      else
      {
        _fieldLastDownloadRecipeData2 = null;
      }

      if (data.LastDownloadSetupData != null)
      {
        if (_fieldLastDownloadSetupData != null && _fieldLastDownloadSetupData.OID == data.LastDownloadSetupData.OID && (int)_fieldLastDownloadSetupData.ObjectType == data.LastDownloadSetupData.ObjectType_Int)
        {
          _fieldLastDownloadSetupData.LoadData(data.LastDownloadSetupData);
        }
        else
        {
          _fieldLastDownloadSetupData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.LastDownloadSetupData, ProxyBiz.LastDownloadSetupData>(SessionInstance, data.LastDownloadSetupData, this, ProxyTypes.AssociationId.DownloadData_m_spLastDownloadSetupData, false);
        }
      }
      else
      {
        _fieldLastDownloadSetupData = null;
      }

      // Resource objects also go into the static cache, the same registration that
      // OnDeserialization repeats.
      if (IsResourceObject)
      {
        SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
      }
      // The type is fixed and the completion hook runs before IsLoaded turns true, so the hook
      // still sees the object as loading.
      UpdateObjectType(ProxyTypes.ObjectType.DownloadData);
      this.OnLoadDataComplete(data);
      this.IsLoaded = true;
    }
  }

  /// <summary>
  /// Method to reload object from the Service
  /// </summary>
  public override void Reload()
  {
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData.Reload()");
    }

    int retryAttemptCounter;
    for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
    {
      try
      {
        //only check for alive if not alive already - done for performance reasons
        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
        {
          ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
          continue;
        }
        ProxyData.Business.Objects.DownloadData data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);

        LoadData(data);
        this.SessionInstance.IsServiceAlive = true;
        break;
      }
      catch (ServiceModel.CommunicationException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Net.Sockets.SocketException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DownloadData.Reload(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }
  }

  #region Aggregate Properties

  /// <summary>
  /// LastDownloadRecipeData1  Documentation: Holds Recipe Data for conveyor 1
  /// </summary>
  [ProxyArchAtt.Documentation("Holds Recipe Data for conveyor 1") ]
  [ProxyArchAtt.PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate) ]
  [ProxyArchAtt.Model(true) ]
  [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter)) ]

  public ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData1
  {
    get
    {
      return _fieldLastDownloadRecipeData1;
    }
    set
    {
      // The no-change test runs only when a value is already set. Assigning null to an empty
      // association still makes the service call with null.
      if (_fieldLastDownloadRecipeData1 != null && _fieldLastDownloadRecipeData1.Equals(value))
      {
        return; //no change
      }
      ValidateObjectSessionInstances(value);

      using (ProxyArchObj.TransactionScope scope = new ProxyArchObj.TransactionScope(this.SessionInstance))
      {
        int retryAttemptCounter;
        for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            //only check for alive if not alive already - done for performance reasons
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
              continue;
            }
            // The outgoing child is detached before the service call. This step is inside the
            // retry loop, so it runs again on every attempt.
            if (_fieldLastDownloadRecipeData1 != null && _fieldLastDownloadRecipeData1 != value)
            {
              _fieldLastDownloadRecipeData1.RemoveFromSubObjectCacheAndSetParentNull();
            }
            if (value != null)
            {
              // Order matters here: the service call comes first, then the previous value is
              // recorded for rollback, then the field changes. If the call throws, neither the
              // rollback entry nor the field is touched. Only the new child's OID goes to the
              // service.
              this.GetChannel().set_LastDownloadRecipeData1(this.OID, this.ParentId, this.ServerObjectId, value.OID);
              // The recorded value is the one Undo later puts back.
              RollbackManager.Set(_fieldLastDownloadRecipeData1, ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData1, this);
              _fieldLastDownloadRecipeData1 = value;

              // The child is reparented only after the field holds it. The child's server-side
              // sub-object cache is then updated.
              _fieldLastDownloadRecipeData1.SetParent(this, false, true);
              
              //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
              //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
              //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
              //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
              _fieldLastDownloadRecipeData1.AddToServerObjectSubObjectCache(this);
            }
            else
            {
              this.GetChannel().set_LastDownloadRecipeData1(this.OID, this.ParentId, this.ServerObjectId, null);
              RollbackManager.Set(_fieldLastDownloadRecipeData1, ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData1, this);
              _fieldLastDownloadRecipeData1 = null;
            }
            // The service is marked alive only after the remote set has succeeded.
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (ServiceModel.CommunicationException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Net.Sockets.SocketException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Exception exc)
          {
            Logger.DoLog("DownloadData:ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData1: Got exception!", Logger.LogLevel.Error, exc);
            throw;
          }
        }
        // As in the constructors, Commit also runs when the retry count runs out without success.
        scope.Commit();
      }
    }
  }
  /// <summary>
  /// LastDownloadRecipeData2  Documentation: Holds Recipe Data for conveyor 2
  /// </summary>
  [ProxyArchAtt.Documentation("Holds Recipe Data for conveyor 2") ]
  [ProxyArchAtt.PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate) ]
  [ProxyArchAtt.Model(true) ]
  [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter)) ]

  public ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData2
  {
    get
    {
      return _fieldLastDownloadRecipeData2;
    }
    set
    {
      // Same rules as LastDownloadRecipeData1: the server call comes first, then the rollback
      // entry, then the field.
      if (_fieldLastDownloadRecipeData2 != null && _fieldLastDownloadRecipeData2.Equals(value))
      {
        return; //no change
      }
      ValidateObjectSessionInstances(value);

      using (ProxyArchObj.TransactionScope scope = new ProxyArchObj.TransactionScope(this.SessionInstance))
      {
        int retryAttemptCounter;
        // Same retry scheme as the constructors.
        for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            //only check for alive if not alive already - done for performance reasons
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
              continue;
            }
            if (_fieldLastDownloadRecipeData2 != null && _fieldLastDownloadRecipeData2 != value)
            {
              _fieldLastDownloadRecipeData2.RemoveFromSubObjectCacheAndSetParentNull();
            }
            if (value != null)
            {
              this.GetChannel().set_LastDownloadRecipeData2(this.OID, this.ParentId, this.ServerObjectId, value.OID);
              RollbackManager.Set(_fieldLastDownloadRecipeData2, ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData2, this);
              _fieldLastDownloadRecipeData2 = value;

              _fieldLastDownloadRecipeData2.SetParent(this, false, true);
              
              //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
              //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
              //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
              //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
              _fieldLastDownloadRecipeData2.AddToServerObjectSubObjectCache(this);
            }
            else
            {
              this.GetChannel().set_LastDownloadRecipeData2(this.OID, this.ParentId, this.ServerObjectId, null);
              RollbackManager.Set(_fieldLastDownloadRecipeData2, ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData2, this);
              _fieldLastDownloadRecipeData2 = null;
            }
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (ServiceModel.CommunicationException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Net.Sockets.SocketException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Exception exc)
          {
            Logger.DoLog("DownloadData:ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData2: Got exception!", Logger.LogLevel.Error, exc);
            throw;
          }
        }
        scope.Commit();
      }
    }
  }
  /// <summary>
  /// LastDownloadSetupData  Documentation: Holds Setup Data.
  /// </summary>
  [ProxyArchAtt.Documentation("Holds Setup Data.") ]
  [ProxyArchAtt.PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate) ]
  [ProxyArchAtt.Model(true) ]
  [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter)) ]

  public ProxyBiz.LastDownloadSetupData LastDownloadSetupData
  {
    get
    {
      return _fieldLastDownloadSetupData;
    }
    set
    {
      // Same rules as LastDownloadRecipeData1: the server call comes first, then the rollback
      // entry, then the field.
      if (_fieldLastDownloadSetupData != null && _fieldLastDownloadSetupData.Equals(value))
      {
        return; //no change
      }
      ValidateObjectSessionInstances(value);

      using (ProxyArchObj.TransactionScope scope = new ProxyArchObj.TransactionScope(this.SessionInstance))
      {
        int retryAttemptCounter;
        // Same retry scheme as the constructors.
        for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            //only check for alive if not alive already - done for performance reasons
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
              continue;
            }
            if (_fieldLastDownloadSetupData != null && _fieldLastDownloadSetupData != value)
            {
              _fieldLastDownloadSetupData.RemoveFromSubObjectCacheAndSetParentNull();
            }
            if (value != null)
            {
              this.GetChannel().set_LastDownloadSetupData(this.OID, this.ParentId, this.ServerObjectId, value.OID);
              RollbackManager.Set(_fieldLastDownloadSetupData, ProxyTypes.PropertyId.DownloadData_LastDownloadSetupData, this);
              _fieldLastDownloadSetupData = value;

              _fieldLastDownloadSetupData.SetParent(this, false, true);
              
              //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
              //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
              //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
              //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
              _fieldLastDownloadSetupData.AddToServerObjectSubObjectCache(this);
            }
            else
            {
              this.GetChannel().set_LastDownloadSetupData(this.OID, this.ParentId, this.ServerObjectId, null);
              RollbackManager.Set(_fieldLastDownloadSetupData, ProxyTypes.PropertyId.DownloadData_LastDownloadSetupData, this);
              _fieldLastDownloadSetupData = null;
            }
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (ServiceModel.CommunicationException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Net.Sockets.SocketException exc)
          {
            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
          }
          catch (Exception exc)
          {
            Logger.DoLog("DownloadData:ProxyBiz.LastDownloadSetupData LastDownloadSetupData: Got exception!", Logger.LogLevel.Error, exc);
            throw;
          }
        }
        scope.Commit();
      }
    }
  }

  #endregion

  #region CustomUpdateMethods

  /// <summary>
  /// Calls the service to update the association for a rebuilt object on the server side. Called by framework only.
  /// </summary>
  protected override void OnUpdatedAssociation()
  {
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting DownloadData.OnUpdatedAssociation()");
    }

    int retryAttemptCounter;
    // Same retry scheme as the constructors. No TransactionScope is opened here.
    for (retryAttemptCounter = 0; retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts; )
    {
      try
      {
        //only check for alive if not alive already - done for performance reasons
        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
        {
          ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
          continue;
        }
        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
        this.SessionInstance.IsServiceAlive = true;
        break;
      }
      catch (ServiceModel.CommunicationException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Net.Sockets.SocketException exc)
      {
        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, exc, this.SessionInstance);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DownloadData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }
  }

  #endregion

  /// <summary>
  /// Returns an IDownloadData service channel for use with this object.
  /// </summary>
  /// <returns>An IDownloadData channel.</returns>
  private ProxyServ.Business.Objects.IDownloadData GetChannel()
  {
    // The channel is fetched from SessionManager by contract name on every call, so each retry
    // attempt asks for it again. Objects from different sessions get their own channel.
    return ProxyArch.Objects.SessionManager.GetChannel<ProxyServ.Business.Objects.IDownloadData>("IDownloadData", this.SessionInstance);
  }

  #region IProxy Interface Support

  /// <summary>
  /// Returns an IDownloadData service channel.
  /// </summary>
  /// <returns>An IDownloadData channel.</returns>
  object ProxyArchIF.IProxy.GetProxy()
  {
    return this.GetChannel();
  }

  #endregion

  #region CustomNotificationMethods

  /// <summary>
  /// Internal method to process create notifications for this objects subobject.
  /// </summary>
  /// <param name="notificationCreate">Create notification from Service</param>
  internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
  {
    switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
    {
      case ProxyTypes.AssociationId.DownloadData_m_spLastDownloadRecipeData1:
        // An existing child with a nonzero OID is kept. A create notification only fills an empty
        // association, or one whose child still has OID 0.
        if (_fieldLastDownloadRecipeData1 == null || _fieldLastDownloadRecipeData1.OID == 0)
        {
          _fieldLastDownloadRecipeData1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.LastDownloadRecipeData>(SessionInstance, notificationCreate, this);
        }
        break;

      case ProxyTypes.AssociationId.DownloadData_m_spLastDownloadRecipeData2:
        if (_fieldLastDownloadRecipeData2 == null || _fieldLastDownloadRecipeData2.OID == 0)
        {
          _fieldLastDownloadRecipeData2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.LastDownloadRecipeData>(SessionInstance, notificationCreate, this);
        }
        break;

      case ProxyTypes.AssociationId.DownloadData_m_spLastDownloadSetupData:
        if (_fieldLastDownloadSetupData == null || _fieldLastDownloadSetupData.OID == 0)
        {
          _fieldLastDownloadSetupData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.LastDownloadSetupData>(SessionInstance, notificationCreate, this);
        }
        break;

      default:
        // Association IDs not handled here go to the custom hook.
        OnCustomProcessCreateNotification(notificationCreate);
        break;
    }
  }

  /// <summary>
  /// Internal method to process delete notifications for this objects subobject.
  /// </summary>
  /// <param name="nDeleteSubObjectOid">OID of subobject to be deleted.</param>
  internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
  {
    // Fields are checked in a fixed order, and the first one whose OID matches is cleared.
    // Returning true ends the search, so a later field with the same OID stays set.
    if (_fieldLastDownloadRecipeData1 != null)
    {
      if (_fieldLastDownloadRecipeData1.OID == nDeleteSubObjectOid)
      {
        // When there is a named server parent, the child is also removed from that parent's
        // sub-objects.
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldLastDownloadRecipeData1);
        }
        _fieldLastDownloadRecipeData1 = null;
        return true;
      }
    }
    if (_fieldLastDownloadRecipeData2 != null)
    {
      if (_fieldLastDownloadRecipeData2.OID == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldLastDownloadRecipeData2);
        }
        _fieldLastDownloadRecipeData2 = null;
        return true;
      }
    }
    if (_fieldLastDownloadSetupData != null)
    {
      if (_fieldLastDownloadSetupData.OID == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldLastDownloadSetupData);
        }
        _fieldLastDownloadSetupData = null;
        return true;
      }
    }
    // For OIDs not held in these three fields, the custom hook decides the result.
    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
  }

  /// <summary>
  /// Internal method to process Update notifications for this objects properties.
  /// </summary>
  /// <param name="notificationUpdate">Update notification from Service</param>
  internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)

  {
    foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
    {
      int version = packet.Version; //GetObject may increment the version, so store it here.
      switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
      {
        case ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData1:
          // packet.NewValue is cast directly. A value of another type throws InvalidCastException,
          // and the remaining packets of this notification are not processed. A null value passes
          // the cast.
          SetVersionAndUpdate<ProxyBiz.LastDownloadRecipeData>(ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData1, version, ref _fieldLastDownloadRecipeData1, (ProxyBiz.LastDownloadRecipeData)packet.NewValue);
          break;
        case ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData2:
          SetVersionAndUpdate<ProxyBiz.LastDownloadRecipeData>(ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData2, version, ref _fieldLastDownloadRecipeData2, (ProxyBiz.LastDownloadRecipeData)packet.NewValue);
          break;
        case ProxyTypes.PropertyId.DownloadData_LastDownloadSetupData:
          SetVersionAndUpdate<ProxyBiz.LastDownloadSetupData>(ProxyTypes.PropertyId.DownloadData_LastDownloadSetupData, version, ref _fieldLastDownloadSetupData, (ProxyBiz.LastDownloadSetupData)packet.NewValue);
          break;

        default:
          // Property IDs not handled here go to the custom hook, one packet at a time.
          OnCustomProcessUpdateNotification(packet);
          break;
      }
    }
  }
  #endregion

  #region Find Child Objects

  /// <summary>
  /// Finds object in the subobject hierarchy
  /// </summary>
  /// <param name="nOid">oid of object to find</param>
  /// <returns>Return CompositeObject of found object</returns>
    
  public override ProxyArchIF.IObject FindObject
    (
      int          nOid
    )
    {
      ProxyArchIF.IObject objReturnedObject = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DownloadData[{1}]:FindObject({0})", nOid, OID);
      }
      try
      {
        objReturnedObject = InternalFindObject(nOid);
      }
      catch(Exception exc)
      {
        Logger.DoLog("DownloadData.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        // If InternalFindObject throws, objReturnedObject is still null. The finally block then
        // logs "did not find" before the exception propagates.
        if (objReturnedObject != null)
        {
          Logger.DoLog("{2}[{3}].FindObject({0}) found object type: {1}", nOid, objReturnedObject.GetType().Name, this.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("{1}[{2}].FindObject({0}) did not find Object", nOid, this.GetType().Name, OID);
        }
      }
      return objReturnedObject;
    }

  /// <summary>
  /// Finds object in the full object hierarchy
  /// </summary>
  /// <param name="nOid">oid of object to find</param>
  /// <returns>Return CompositeObject of found object</returns>
    
  public override ProxyArchIF.IObject FindObjectDeep
    (
      int          nOid
    )
    {
      ProxyArchIF.IObject objReturnedObject = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DownloadData[{1}]:FindObjectDeep({0})", nOid, OID);
      }
      try
      {
        objReturnedObject = InternalFindObjectDeep(nOid);
      }
      catch(Exception exc)
      {
        Logger.DoLog("DownloadData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        // As in FindObject, a thrown search is logged here as not found.
        if (objReturnedObject != null)
        {
          Logger.DoLog("{2}[{3}].FindObjectDeep({0}) found object type: {1}", nOid, objReturnedObject.GetType().Name, this.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("{1}[{2}].FindObjectDeep({0}) did not find Object", nOid, this.GetType().Name, OID);
        }
      }
      return objReturnedObject;
    }

  /// <summary>
  /// Recursively Load list of all child serverside objects in this hierarchy.
  /// </summary>
  /// <param name="bOnlyIncludeLoaded">Option to only ONLY include loaded ServerObjects (profiling only)</param>
  /// <param name="nHierarchyLevel">Current hierarchy level for debug use only, don't need to supply initial value.</param>
  /// <param name="dictServerObjects">Dictionary of ServerObjects to return</param>
  public override void GetChildServerObjects
    (
      bool           bOnlyIncludeLoaded,
      int            nHierarchyLevel,
      Collections::Dictionary<ProxyArchBase.ServerObjectBase, int>      dictServerObjects
    )
  {
    // The null check comes before the try, so the finally block can read dictServerObjects.Count
    // without testing for null.
    if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
    if (Logger.IsDebugEnabled)
    {
      Logger.DoLog("Starting {2}[{3}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,this.GetType().Name, OID);
    }
    try
    {
      InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
    finally
    {
      Logger.DoLog("{2}[{3}]:GetChildServerObjects({0},{1}) returning {4} objects.", bOnlyIncludeLoaded, nHierarchyLevel,this.GetType().Name, OID, dictServerObjects.Count);
    }
  }

  /// <summary>
  /// Recursively Populates a List of IObject that represent all child objects in the subobject hierarchy for this object.
  /// </summary>
  /// <param name="childObjects">List of IObject to return</param>
  public override void GetChildSubObjects(Collections::List<ProxyArchIF.IObject>      childObjects)
  {
    if (childObjects == null) throw new ArgumentNullException("childObjects");
    try
    {
      InternalGetChildSubObjects(childObjects);
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Finds ServerObject with specified ID in object
  /// </summary>
  /// <param name="nServerObjectId">ServerObjectId of object to find</param>
  /// <returns>Found ServerObject</returns>
    
  public override ProxyArchIF.IObject FindServerObject
    (
      int 			  nServerObjectId
    )
    {
      ProxyArchIF.IObject objReturnedObject = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DownloadData[{1}]:FindServerObject({0})", nServerObjectId, OID);
      }
      try
      {
        objReturnedObject = InternalFindServerObject(nServerObjectId);
      }
      catch(Exception exc)
      {
        Logger.DoLog("DownloadData.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        // As in FindObject, a thrown search is logged here as not found.
        if (objReturnedObject != null)
        {
          Logger.DoLog("{2}[{3}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturnedObject.GetType().Name, this.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("{1}[{2}].FindServerObject({0}) did not find Object", nServerObjectId, this.GetType().Name, OID);
        }
      }
      return objReturnedObject;
    }

  /// <summary>
  /// Finds whether object is referenced in its own hierarchy
  /// </summary>
  /// <param name="nOid">oid of object to check</param>
  /// <returns>true if referenced, otherwise false</returns>
    
  public override bool IsReferencedInHierarchy
    (
      int          nOid
    )
    {
      bool bReferenced = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DownloadData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
      }

      try
      {
        bReferenced = InternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception exc)
      {
        Logger.DoLog("DownloadData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        // When the search throws, this logs false before the exception propagates.
        Logger.DoLog("{2}[{3}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.GetType().Name, OID);
      }
      return bReferenced;
    }

  #endregion

  #region IUndo Members
  void ProxyArchIF.IUndo.Undo(ProxyArchRb.UndoOperation operation)
  {
    // Only the first entry of the undo operation is used.
    ProxyArchRb.UndoProperty property = operation[0];
    ProxyTypes.PropertyId propertyId = property.Id;
    object valueToAssign = property.Value;
    switch (propertyId)
    {
      case ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData1:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastDownloadRecipeData1 + "] Orig Value = [" + valueToAssign + "].", "Undo");
        // The current child is detached unless it compares equal, by the != operator, to the value
        // being restored.
        if (_fieldLastDownloadRecipeData1 != null && _fieldLastDownloadRecipeData1 != (ProxyBiz.LastDownloadRecipeData)valueToAssign)
        {
          _fieldLastDownloadRecipeData1.RemoveFromSubObjectCacheAndSetParentNull();
        }
        object oldValueLastDownloadRecipeData1 = _fieldLastDownloadRecipeData1;
        // Undo restores the recorded value locally only. Unlike the property setter, it makes no
        // service call.
        _fieldLastDownloadRecipeData1 = (ProxyBiz.LastDownloadRecipeData)valueToAssign;
        if (_fieldLastDownloadRecipeData1 != null)
        {
          _fieldLastDownloadRecipeData1.SetParent(this, false, true);

          //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
          //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
          //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
          //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
          _fieldLastDownloadRecipeData1.AddToServerObjectSubObjectCache(this);
        }
        valueToAssign = oldValueLastDownloadRecipeData1;
        break;

      case ProxyTypes.PropertyId.DownloadData_LastDownloadRecipeData2:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastDownloadRecipeData2 + "] Orig Value = [" + valueToAssign + "].", "Undo");
        if (_fieldLastDownloadRecipeData2 != null && _fieldLastDownloadRecipeData2 != (ProxyBiz.LastDownloadRecipeData)valueToAssign)
        {
          _fieldLastDownloadRecipeData2.RemoveFromSubObjectCacheAndSetParentNull();
        }
        object oldValueLastDownloadRecipeData2 = _fieldLastDownloadRecipeData2;
        _fieldLastDownloadRecipeData2 = (ProxyBiz.LastDownloadRecipeData)valueToAssign;
        if (_fieldLastDownloadRecipeData2 != null)
        {
          _fieldLastDownloadRecipeData2.SetParent(this, false, true);

          //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
          //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
          //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
          //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
          _fieldLastDownloadRecipeData2.AddToServerObjectSubObjectCache(this);
        }
        valueToAssign = oldValueLastDownloadRecipeData2;
        break;

      case ProxyTypes.PropertyId.DownloadData_LastDownloadSetupData:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastDownloadSetupData + "] Orig Value = [" + valueToAssign + "].", "Undo");
        if (_fieldLastDownloadSetupData != null && _fieldLastDownloadSetupData != (ProxyBiz.LastDownloadSetupData)valueToAssign)
        {
          _fieldLastDownloadSetupData.RemoveFromSubObjectCacheAndSetParentNull();
        }
        object oldValueLastDownloadSetupData = _fieldLastDownloadSetupData;
        _fieldLastDownloadSetupData = (ProxyBiz.LastDownloadSetupData)valueToAssign;
        if (_fieldLastDownloadSetupData != null)
        {
          _fieldLastDownloadSetupData.SetParent(this, false, true);

          //Fix for bug 5674.  When Sessions are being rebuilt, we are client side subscribing to child objects that
          //have already been added to the parent SubObjectCache. When we create a new object and add it to the server
          //side parents SubObjectCache via the constructor, we need to request the parent to also add itself to
          //the server parents SubObjectCache. This is only relavent when the server parent is already subscribed.
          _fieldLastDownloadSetupData.AddToServerObjectSubObjectCache(this);
        }
        valueToAssign = oldValueLastDownloadSetupData;
        break;

      default:
        // Properties not listed above go to the custom undo hook.
        valueToAssign = OnCustomUndo(propertyId, valueToAssign);
        break;
    }
  }

  #endregion

  #region Internal FindObject Methods

  /// <summary>
  /// Internal method to Find Object
  /// </summary>
  public override ProxyArchIF.IObject InternalFindObject(
    int nOid
    )
  {
    try
    {
      // Search order is this object, then LastDownloadRecipeData1, then LastDownloadRecipeData2,
      // then LastDownloadSetupData, then the custom hook. The first hit wins.
      if (OID == nOid)
      {
        return this;
      }
      ProxyArchIF.IObject objReturnedObject = null;
      if (_fieldLastDownloadRecipeData1 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData1.InternalFindObject(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }

        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData1.OID == nOid)
        {
          return _fieldLastDownloadRecipeData1;
        }
      }
      if (_fieldLastDownloadRecipeData2 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData2.InternalFindObject(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }

        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData2.OID == nOid)
        {
          return _fieldLastDownloadRecipeData2;
        }
      }
      if (_fieldLastDownloadSetupData != null)
      {
        objReturnedObject = _fieldLastDownloadSetupData.InternalFindObject(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }

        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadSetupData.OID == nOid)
        {
          return _fieldLastDownloadSetupData;
        }
      }
      objReturnedObject = this.OnInternalFindObject( nOid);
      if (objReturnedObject != null)
      {
        return objReturnedObject;
      }

      return null;
    }
    catch(Exception exc)
    {
      // FindObject also catches, logs and rethrows, so a failure raised here is logged at least
      // twice.
      Logger.DoLog("DownloadData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Internal method to Find Object Deep
  /// </summary>
  public override ProxyArchIF.IObject InternalFindObjectDeep(
    int nOid
    )
  {
    try
    {
      ProxyArchIF.IObject objReturnedObject = null;
      // Same search order as InternalFindObject, but each child is searched through its deep
      // variant.
      if (OID == nOid)
      {
        return this;
      }
      if (_fieldLastDownloadRecipeData1 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData1.InternalFindObjectDeep(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData1.OID == nOid)
        {
          return _fieldLastDownloadRecipeData1;
        }
      }
      if (_fieldLastDownloadRecipeData2 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData2.InternalFindObjectDeep(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData2.OID == nOid)
        {
          return _fieldLastDownloadRecipeData2;
        }
      }
      if (_fieldLastDownloadSetupData != null)
      {
        objReturnedObject = _fieldLastDownloadSetupData.InternalFindObjectDeep(nOid);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadSetupData.OID == nOid)
        {
          return _fieldLastDownloadSetupData;
        }
      }
      objReturnedObject = this.OnInternalFindObjectDeep(nOid);
      if (objReturnedObject != null)
      {
        return objReturnedObject;
      }

      return null;
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Internal method to Find ServerObject
  /// </summary>
  public override ProxyArchIF.IObject InternalFindServerObject(
    int nServerObjectId
    )
  {
    try
    {
      ProxyArchIF.IObject objReturnedObject = null;
      // Unlike InternalFindObject, this object's own ID is never compared. Only the children and
      // the hook are searched.
      if (_fieldLastDownloadRecipeData1 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData1.InternalFindServerObject(nServerObjectId);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
      }
      if (_fieldLastDownloadRecipeData2 != null)
      {
        objReturnedObject = _fieldLastDownloadRecipeData2.InternalFindServerObject(nServerObjectId);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
      }
      if (_fieldLastDownloadSetupData != null)
      {
        objReturnedObject = _fieldLastDownloadSetupData.InternalFindServerObject(nServerObjectId);
        if (objReturnedObject != null)
        {
          return objReturnedObject;
        }
      }
      objReturnedObject = this.OnInternalFindServerObject(nServerObjectId);
      if (objReturnedObject != null)
      {
        return objReturnedObject;
      }

      return null;
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Internal method to recursively get child serverside objects
  /// </summary>
  public override void InternalGetChildServerObjects(
    bool          bOnlyIncludeLoaded,
    int           nHierarchyLevel,
    Collections::Dictionary<ProxyArchBase.ServerObjectBase, int>      dictServerObjects
    )
  {
    try
    {
      // The level is raised once, so all three children are visited at the same level. Because it
      // is passed by value, the caller's level is unchanged.
      nHierarchyLevel++;

      // Resource objects are not descended into, so their server objects are not collected.
      if (_fieldLastDownloadRecipeData1 != null && !_fieldLastDownloadRecipeData1.IsResourceObject)
      {
        _fieldLastDownloadRecipeData1.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      if (_fieldLastDownloadRecipeData2 != null && !_fieldLastDownloadRecipeData2.IsResourceObject)
      {
        _fieldLastDownloadRecipeData2.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      if (_fieldLastDownloadSetupData != null && !_fieldLastDownloadSetupData.IsResourceObject)
      {
        _fieldLastDownloadSetupData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Internal method to recursively get child subobjects
  /// </summary>
  public override void InternalGetChildSubObjects(Collections::List<ProxyArchIF.IObject> childObjects)
  {
    try
    {
      // This object is added before its children. Resource and named children are not descended
      // into, so their subtrees are left out.
      childObjects.Add(this);
      if (_fieldLastDownloadRecipeData1 != null && !_fieldLastDownloadRecipeData1.IsResourceObject && !_fieldLastDownloadRecipeData1.IsNamedObject)
      {
        _fieldLastDownloadRecipeData1.InternalGetChildSubObjects(childObjects);
      }
      if (_fieldLastDownloadRecipeData2 != null && !_fieldLastDownloadRecipeData2.IsResourceObject && !_fieldLastDownloadRecipeData2.IsNamedObject)
      {
        _fieldLastDownloadRecipeData2.InternalGetChildSubObjects(childObjects);
      }
      if (_fieldLastDownloadSetupData != null && !_fieldLastDownloadSetupData.IsResourceObject && !_fieldLastDownloadSetupData.IsNamedObject)
      {
        _fieldLastDownloadSetupData.InternalGetChildSubObjects(childObjects);
      }
      OnInternalGetChildSubObjects(childObjects);
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }

  /// <summary>
  /// Internal method to find if object is referenced in its own hierarchy
  /// </summary>
  public override bool InternalIsReferencedInHierarchy(
    int           nOid
    )
  {
    try
    {
      // Same order as InternalFindObject. The custom hook is asked only when nothing above
      // matched.
      if (OID == nOid)
      {
        return true;
      }
      if (_fieldLastDownloadRecipeData1 != null)
      {
        if (_fieldLastDownloadRecipeData1.InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData1.OID == nOid)
        {
          return true;
        }
      }
      if (_fieldLastDownloadRecipeData2 != null)
      {
        if (_fieldLastDownloadRecipeData2.InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadRecipeData2.OID == nOid)
        {
          return true;
        }
      }
      if (_fieldLastDownloadSetupData != null)
      {
        if (_fieldLastDownloadSetupData.InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }
        // If subobject hasn't created subsubobjects yet
        if (_fieldLastDownloadSetupData.OID == nOid)
        {
          return true;
        }
      }
      return OnInternalIsReferencedInHierarchy(nOid);
    }
    catch(Exception exc)
    {
      Logger.DoLog("DownloadData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
      throw;
    }
  }
  #endregion
}
}
