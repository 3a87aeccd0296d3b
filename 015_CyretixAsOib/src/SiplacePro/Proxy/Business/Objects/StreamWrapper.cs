/*
 * Client-side proxy for a stream object owned by a parent. It keeps only the stream type locally,
 * and it reads or writes the stream contents through a service channel that is requested for each
 * call. Public constructors ask the service to create the object in a retry loop, while internal
 * constructors build it from data or notifications that a parent already has. Every load goes
 * through LoadData, which resolves the OID, loads the base data and registers the wrapper in the
 * session's object cache. Service calls and loads run under LockObject, and lookups and child
 * walks check this wrapper first, then hand off to the On… hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ErrorDataTypes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.IO;
using Database = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Database;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region StreamWrapper
  /// <summary>
  /// The class is binary-serializable, and OnDeserialization restores the session link, the cache
  /// entry and the parents once a graph has been rebuilt.
  /// </summary>
  [Serializable]
  public sealed class StreamWrapper : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields

    /// <summary>
    /// This is the only property value held locally; it is set from Type_Int in LoadData or from a
    /// Type update packet. The enum cast is unchecked, so an int that has no StreamType member is
    /// stored as it is.
    /// </summary>
    private StreamType _fieldType;

    #endregion

    #region OnDeserialization

    /// <summary>
    /// Runs after the whole graph is deserialized. It binds to the session flagged as initializing
    /// for deserialization, and this must come first because the cache step below reads _session.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);

        // Only resource objects go into the static non-server cache; with a null session the
        // registration is skipped, but the parents are still restored.
        if ((_session != null) && IsResourceObject)
        {
          this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

      
      //Init parent object
      SetParentsAfterDeserialization();
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Asks the service to create a new object and loads the returned data, using the session that
    /// the parameterless base constructor resolves.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StreamWrapper(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public StreamWrapper()
      : base()
    {
      using (new Log4NetRuntimeContextScope("StreamWrapper()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper()");
        }

        // nCounter changes only through the ref arguments of the helper calls, so those helpers
        // decide how many passes the loop makes. If the counter reaches MaxNumberOfRetryAttempts,
        // the constructor ends without any data loaded, unless a helper throws.
        int nCounter = 0;

        lock (LockObject)
        {
          while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the service is marked as not alive and the session is not initializing, no
              // create call is made; ForceCheckAlive probes the connection and updates the
              // counter, then the loop tests again.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                continue; // retry
              }

              // Create returns the new object's data, and LoadData assigns the OID and adds the
              // wrapper to the cache.
              LoadData(GetChannel()
                .Create());

              // A successful call restores the alive flag, so later calls skip the ForceCheckAlive
              // branch.
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException commException)
            {
              // Communication and socket failures are treated as retryable: the helper updates the
              // counter and session state, and the loop tries again. Any other exception is logged
              // and rethrown unchanged.
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, commException, SessionInstance);
              continue; // retry
            }
            catch (SocketException socketException) //Legacy SocketException can be thrown for HTTPS:Timeout or for HTTP
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketException, SessionInstance);
              continue; // retry
            }
            catch (Exception e)
            {
              Logger.DoLog("StreamWrapper(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs the same create-and-load retry loop as the parameterless constructor, but binds to the
    /// session passed in.
    /// </summary>
    public StreamWrapper(Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("StreamWrapper(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper(ProxyArch.Session session)");
        }

        int nCounter = 0;

        lock (LockObject)
        {
          while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                continue; // retry
              }


              LoadData(GetChannel()
                .Create());

              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException commException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, commException, SessionInstance);
              continue; // retry
            }
            catch (SocketException socketException) //Legacy SocketException can be thrown for HTTPS:Timeout or for HTTP
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketException, SessionInstance);
              continue; // retry
            }
            catch (Exception e)
            {
              Logger.DoLog("StreamWrapper(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds a wrapper from data already fetched for a parent, with no service call. The parent is
    /// set before LoadData, and the sub-object cache entry is added afterwards, once the OID is
    /// known.
    /// </summary>
    internal StreamWrapper(SiplacePro.Contracts.Data.Business.Objects.StreamWrapper data, IObject parent, Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);

      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as above, but it also records the association id that OnUpdatedAssociation sends. _aid
    /// is set after LoadData, so nothing in the load reads it.
    /// </summary>
    internal StreamWrapper(SiplacePro.Contracts.Data.Business.Objects.StreamWrapper data, IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;

      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the wrapper from a create notification: the base receives the notification, and any
    /// bundled update is applied at once so Type is current. The object is then marked as loaded
    /// without a fetch.
    /// </summary>
    internal StreamWrapper(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      :base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.StreamWrapper);

      //Process update notification
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates a wrapper under a parent with only an association id and marks it as loaded. Type
    /// keeps the field's default until LoadData or an update packet sets it.
    /// </summary>
    internal StreamWrapper(IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.StreamWrapper);
      _aid = aid;

      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }
    #endregion
    #region LoadDataFromBase
    /// <summary>
    /// Receives base-typed data; data of any other type is ignored without error, leaving the
    /// object unchanged.
    /// </summary>
    internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      SiplacePro.Contracts.Data.Business.Objects.StreamWrapper objData = data as SiplacePro.Contracts.Data.Business.Objects.StreamWrapper;

      if (objData != null)
      {
        LoadData(objData);
      }
    }
    #endregion
    #region LoadData

    /// <summary>
    /// Every load path, whether from a constructor, Reload or LoadDataFromBase, ends here, and it
    /// holds LockObject for the whole update.
    /// </summary>
    internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.StreamWrapper data)
    {
      lock (LockObject)
      {
        Logger.DoLog("Loading StreamWrapper with OID: {0}", data.OID_Long);

        // A resource object that is already loaded is never overwritten, so data passed in later
        // returns here with no effect.
        if (IsLoaded && IsResourceObject)
          return;

        // The flag is cleared for the duration of the load; if a step below throws, it stays
        // false.
        IsLoaded = false;

        // A negative OID that has an entry in MapOids is replaced in the incoming data object
        // itself. For example, with MapOids[-5] = 1234 the wrapper is stored and cached as 1234
        // instead of -5; a negative OID with no entry is kept.
        if (data.OID_Long < 0L && (SessionInstance.MapOids).ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        //Set OID
        SetOid(data.OID_Long);

        //Load base data
        base.LoadData(data);

        // The wrapper is registered under the final OID, which is why SetOid must run before this
        // line.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        _fieldType = (StreamType)data.Type_Int;


          if (IsResourceObject)
          {
            this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
          }

        UpdateObjectType(ObjectType.StreamWrapper);

        // The hook runs before IsLoaded is set, so at that point the object still reports itself
        // as not loaded.
        OnLoadDataComplete(data);

        //Mark data-object as loaded
        IsLoaded = true;
      }
    }
    #endregion
    #region Reload

    /// <summary>
    /// Fetches fresh data for this OID, parent and server object through the same retry loop as the
    /// constructors. For a resource object that is already loaded, LoadData returns early and the
    /// fetched data is dropped.
    /// </summary>
    public override void Reload()
    {
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper.Reload()");
        }
        int nCounter = 0;

        lock (LockObject)
        {
          while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                continue; // retry
              }

              SiplacePro.Contracts.Data.Business.Objects.StreamWrapper data = GetChannel()
                .Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

              LoadData(data);

              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException commException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, commException, SessionInstance);
              continue; // retry
            }
            catch (SocketException socketException) //Legacy SocketException can be thrown for HTTPS:Timeout or for HTTP
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketException, SessionInstance);
              continue; // retry
            }
            catch (Exception e)
            {
              Logger.DoLog("StreamWrapper.Reload(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    #endregion

    #region Accessors

    #region Type
    /// <summary>
    /// Read-only, and reading it makes no service call; the value changes only through LoadData or
    /// update notifications.
    /// </summary>
    [DefaultValue(StreamType.Undefined)]
    [Documentation("Stream Type")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public StreamType Type
    {
        get { return _fieldType; }
    }

    #endregion

    #region StreamCompressed

    /// <summary>
    /// Each read makes a service call under LockObject through the retrying delegate helper and
    /// converts the returned string to a MemoryStream. Without a session it returns null instead of
    /// calling.
    /// </summary>
    public MemoryStream StreamCompressed
    {
      get
      {
        if (SessionInstance != null)
        {

            using (new Log4NetRuntimeContextScope("StreamCompressed"))
            {
              lock (LockObject)
              {
                return Helper.ConvertStringToStream(ReliableChannelHelper.ExecuteDelegate(
                                  this, SessionInstance, (ReliableMethodDelegate<string, Int64, Int64, Int64>)GetChannel().get_StreamCompressed_Long, OID_Long, ParentId_Long,
                                  ServerObjectId));
              }
            }
          
        }
        
        return null;
      }
    }

    #endregion

    #region StreamIO

    /// <summary>
    /// The getter works like StreamCompressed: one service call per read, and null when there is no
    /// session.
    /// </summary>
    public MemoryStream StreamIO
    {
        get
        {
            if (SessionInstance != null)
            {

                using (new Log4NetRuntimeContextScope("StreamIO"))
                {
                    lock (LockObject)
                    {
                        return Helper.ConvertStringToStream(ReliableChannelHelper.ExecuteDelegate(
                                          this, SessionInstance, (ReliableMethodDelegate<string, Int64, Int64, Int64>)GetChannel().get_StreamIO_Long, OID_Long, ParentId_Long,
                                          ServerObjectId));
                    }
                }

            }

            return null;
        }
      // The setter has no session check. It converts the value to a string and sends it for this
      // OID, parent and server object through the retrying delegate helper.
      set
      {

        using (new Log4NetRuntimeContextScope("StreamIO"))
        {
          lock (LockObject)
          {
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance,
                              (ReliableMethodDelegateVoid<Int64, Int64, Int64, string>)GetChannel().set_StreamIO_Long, OID_Long, ParentId_Long, ServerObjectId, Helper.ConvertStreamToString(value));
          }
        }
      }
    }

    #endregion

    #endregion

    #region OnUpdatedAssociation
    /// <summary>
    /// Tells the service that the association changed, passing _aid as an int. It uses the same
    /// retry loop as the constructors and Reload, and it holds LockObject.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper.OnUpdatedAssociation()");
        }

        int nCounter = 0;

        lock (LockObject)
        {
          while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                continue; // retry
              }

              GetChannel()
                .AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException commException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, commException, SessionInstance);
              continue; // retry
            }
            catch (SocketException socketException) //Legacy SocketException can be thrown for HTTPS:Timeout or for HTTP
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketException, SessionInstance);
              continue; // retry
            }
            catch (Exception e)
            {
              Logger.DoLog("StreamWrapper.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }
    #endregion

    #region Get Channel
    /// <summary>
    /// A channel is requested from the session manager by interface name on each call; the wrapper
    /// stores none.
    /// </summary>
    private IStreamWrapper GetChannel()
    {
      return SessionManager.GetChannel<IStreamWrapper>("IStreamWrapper", SessionInstance);
    }
    #endregion

    #region IProxy.GetProxy

    /// <summary>
    /// Gives IProxy callers the same channel that the wrapper's own calls use.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }
    #endregion
    #region ProcessCreateNotification
    /// <summary>
    /// Create notifications are passed straight to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      AssociationId tmpAID = (AssociationId) notificationCreate.AID_Int;
      OnCustomProcessCreateNotification(notificationCreate);
    }
    #endregion
    #region ProcessDeleteSubObjectNotification
    /// <summary>
    /// Deletion handling is left entirely to the custom hook, and its result is returned.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    #endregion
    #region ProcessUpdateNotification

    /// <summary>
    /// Packets are applied in the order they arrive. Only the Type property is handled here,
    /// through SetVersionAndUpdate with the packet's version; every other property id goes to the
    /// custom hook.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int nNewUpdatePropertyVersion = packet.Version;
        switch (packet.PropertyId_Int)
        {
        case (int)PropertyId.StreamWrapper_Type : SetVersionAndUpdate<StreamType>(PropertyId.StreamWrapper_Type, nNewUpdatePropertyVersion, ref _fieldType, (StreamType)packet.NewValue);
          break;

          default:
          OnCustomProcessUpdateNotification(packet);
          break;
        }
      }
    }
    #endregion
    #region FindObject

    #region FindObject

    /// <summary>
    /// Widens the int OID to long and forwards the call; every int overload in this class follows
    /// this pattern.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
        return this.FindObject((long)nOid);
    }

    /// <summary>
    /// The outcome is logged in finally, so a lookup that throws is still logged as not found after
    /// the error entry, and the exception is then rethrown.
    /// </summary>
    public override IObject FindObject(Int64 nOid)
    {
      IObject fndObj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting StreamWrapper[{1}]:FindObject({0})", nOid, OID_Long);
      }

      try
      {
        fndObj = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (fndObj != null)
        {
          string vFoundObject = fndObj.GetType()
            .Name;

          Logger.DoLog("StreamWrapper[{2}].FindObject({0}) found object type: {1}", nOid, vFoundObject, OID_Long);
        }
        else
        {
          Logger.DoLog("StreamWrapper[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }

      return fndObj;
    }

    #endregion

    #region FindObjectDeep

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
        return this.FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Uses the same logging and rethrow pattern as FindObject, inside a runtime context scope,
    /// with the deep search as the target.
    /// </summary>
    public override IObject FindObjectDeep(Int64 nOid)
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject fndObj = null;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        try
        {
          fndObj = InternalFindObjectDeep(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("StreamWrapper.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          if (fndObj != null)
          {
            string vFoundObject = fndObj.GetType()
              .Name;

            Logger.DoLog("StreamWrapper[{2}].FindObjectDeep({0}) found object type: {1}", nOid, vFoundObject, OID_Long);
          }
          else
          {
            Logger.DoLog("StreamWrapper[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }

        return fndObj;
      }
    }

    #endregion

    #region GetChildServerObjects

    /// <summary>
    /// The null check throws before any logging or traversal. The finally log reports the
    /// dictionary count even when the traversal fails partway.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                  Dictionary<SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        if (dictServerObjects == null)
          throw new ArgumentNullException("dictServerObjects");

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,
                       OID_Long);
        }

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception e)
        {
          Logger.DoLog("StreamWrapper.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          Logger.DoLog("StreamWrapper[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
                       nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }

    #endregion

    #region GetChildSubObjects

    /// <summary>
    /// The list receives this wrapper first, followed by whatever the hook adds; a null list throws
    /// before anything is added.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null)
        throw new ArgumentNullException("childObjects");

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion

    #region FindServerObject

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
        return this.FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Uses the same logging pattern as FindObject; the search itself is left entirely to the
    /// internal method.
    /// </summary>
    public override IObject FindServerObject(Int64 nServerObjectId)
    {
      IObject fndObj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting StreamWrapper[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try
      {
        fndObj = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (fndObj != null)
        {
          string vFoundObject = fndObj.GetType()
            .Name;

          Logger.DoLog("StreamWrapper[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, vFoundObject,
                       OID_Long);
        }
        else
        {
          Logger.DoLog("StreamWrapper[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return fndObj;
    }

    #endregion

    #region IsReferencedInHierarchy

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
        return this.IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// The result is logged in finally; when an exception is thrown, the logged value is false.
    /// </summary>
    public override bool IsReferencedInHierarchy(Int64 nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool fndObj = false;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting StreamWrapper[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }

        try
        {
          fndObj = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("StreamWrapper.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {       
          Logger.DoLog("StreamWrapper[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fndObj, OID_Long);
        }

        return fndObj;
      }
    }

    #endregion

    #endregion

    #region IUndo.Undo
    /// <summary>
    /// Reads the first property of the operation, lets OnCustomUndo map its stored value, and
    /// writes the result back into that same property.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty uProp = operation[0];
      PropertyId vPropId = uProp.Id;
      Object oldValue = uProp.Value;

      oldValue = OnCustomUndo(vPropId, oldValue);

      uProp.Value = oldValue;
    }
    #endregion


    #region Internal implementations

    #region InternalFindObject


    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
        return this.InternalFindObject((long)nOid);
    }

    /// <summary>
    /// A matching OID returns this wrapper at once; otherwise the hook does the search.
    /// </summary>
    public override IObject InternalFindObject(Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
          return this;

        return OnInternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
    #region InternalFindObjectDeep

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
        return this.InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// A matching OID returns this wrapper; any other id goes to the deep-search hook.
    /// </summary>
    public override IObject InternalFindObjectDeep(Int64 nOid)
    {
      try
      {
        if (OID_Long == nOid)
          return this;

        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
    #region InternalFindServerObject

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return this.InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Unlike the other lookups, this one makes no check against its own id; the search is left
    /// entirely to the hook.
    /// </summary>
    public override IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      try
      {
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
    #region InternalGetChildServerObjects

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                     Dictionary<SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)

    {
      try
      {
        // The increment only changes the local copy. For example, a caller passing 0 keeps 0,
        // while the hook receives 1.
        nHierarchyLevel++;

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
    #region InternalGetChildSubObjects

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // The wrapper adds itself before calling the hook, so anything the hook adds follows it in
        // the list.
        childObjects.Add(this);

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    #endregion
    #region InternalIsReferencedInHierarchy

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return this.InternalIsReferencedInHierarchy((long)nOid);
    }

    public override bool InternalIsReferencedInHierarchy(Int64 nOid)
    {
      try
      {
        // The wrapper's own OID counts as referenced, with no hook call.
        if (OID_Long == nOid)
          return true;

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("StreamWrapper.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

        #endregion

    #endregion
  }
  #endregion
}
