/*
 * Client-side proxy for a Gerber image record held by a remote service. It mirrors a raw-data
 * reference, the file name, offsets, scale, angle, coordinate system, a rendering flag and a list
 * of per-layer display settings. Constructors and setters send each change through a service
 * channel from GetChannel, inside a TransactionScope and under LockObject, with a retry loop
 * driven by the session's alive state and attempt limit. The local field changes only after the
 * remote call returns. LoadData is the one path that copies server data into fields and reconciles
 * the child list, while notifications, Undo and the hierarchy searches read and write the same
 * private fields directly.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary> 
   /// Stores all configuration and data for the Gerber image display and the definition of the display settings per layer 
   /// in context of the displayed board-side and the selected integration platform.
   /// </summary>
   [Serializable]
   public sealed class GerberFile : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
   {
      #region Constructors

      /// <summary>
      /// Creates a new <see cref="GerberFile"/> object.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberFile(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public GerberFile(StreamWrapper objRawGerberData, string strOriginalFileName, double? dOffsetX, double? dOffsetY, double? dScale, double? dAngle, CoordSys? objCoordSys, bool? bConsiderBoardSideCoordSysUponRendering)
      {
         // Logged only when debug logging is on, and the text is a fixed literal, so none of the
         // argument values appear in the log.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile(objRawGerberData==null?0:objRawGerberData.OID,strOriginalFileName,dOffsetX,dOffsetY,dScale,dAngle,(DataContractBizTypes.CoordSys)(int)objCoordSys,bConsiderBoardSideCoordSysUponRendering)");

         // The scope wraps the whole retry loop and is committed only once the loop ends without
         // an exception escaping. An exception rethrown from the last catch skips Commit.
         using (var ts = new TransactionScope(SessionInstance))
         {
            // The loop body never increments nAttempt itself. Only the two ReliableChannelHelper
            // calls receive it by reference and can change it. The loop ends on the break after a
            // successful load or once nAttempt reaches the session's MaxNumberOfRetryAttempts.
            int nAttempt = 0;
            // LockObject is held for the whole loop, so other locked members of this object cannot
            // interleave with the create. LoadData also locks LockObject, which works because a C#
            // lock is re-entrant on the same thread.
            lock (LockObject)
            {
               while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // When the session is marked not alive and is not initializing, this pass
                     // only runs the alive check and makes no service call, then the loop comes
                     // round again. While the session is initializing, the create goes ahead even
                     // if the service is not marked alive.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                     else
                     {
                        // Only arguments that carry a value are copied into the contract object. A
                        // null argument leaves that contract field at whatever the contract type
                        // holds when newly constructed.
                        var data = new Contracts.Data.Business.Objects.GerberFile();
                        if (null != objRawGerberData)
                           data.RawGerberData = new Contracts.Data.Business.Objects.StreamWrapper { OID_Long = objRawGerberData.OID_Long };
                        if (null != strOriginalFileName)
                           data.OriginalFileName = strOriginalFileName;
                        if (dOffsetX.HasValue)
                           data.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue)
                           data.OffsetY = dOffsetY.Value;
                        if (dScale.HasValue)
                           data.Scale = dScale.Value;
                        if (dAngle.HasValue)
                           data.Angle = dAngle.Value;
                        if (objCoordSys.HasValue)
                           data.CoordSys_Int = (int)objCoordSys.Value;
                        if (bConsiderBoardSideCoordSysUponRendering.HasValue)
                           data.ConsiderBoardSideCoordSysUponRendering = bConsiderBoardSideCoordSysUponRendering.Value;
                        // The service creates the object and returns its data. LoadData then takes
                        // the OID, fields and child list from that reply rather than from the
                        // arguments, so the proxy reflects what the server stored.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // A successful call marks the session alive, so later calls on this
                        // session skip the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException exception)
                  {
                     // Communication and socket failures go to the helper together with the
                     // attempt counter, and the loop continues with another pass.
                     ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                  }
                  catch (SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     // Any exception other than the two communication types is logged at error
                     // level and rethrown unchanged, with no retry.
                     Logger.DoLog("GerberFile(ProxyBiz.StreamWrapper objRawGerberData,string strOriginalFileName,double? dOffsetX,double? dOffsetY,double? dScale,double? dAngle,ProxyBizTypes.CoordSys? objCoordSys,bool? bConsiderBoardSideCoordSysUponRendering): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            // Reached after the break on success, or when the attempt counter stops the loop
            // without an exception.
            ts.Commit();
         }
      }

      /// <summary>
      /// Creates a new <see cref="GerberFile"/> object with the specified session.
      /// </summary>
      public GerberFile(StreamWrapper objRawGerberData, string strOriginalFileName, double? dOffsetX, double? dOffsetY, double? dScale, double? dAngle, CoordSys? objCoordSys, bool? bConsiderBoardSideCoordSysUponRendering, Session session)
         :base(session)
      {
         // Same create-with-initial-data flow as the obsolete overload. The only difference is
         // that the given session is handed to the base constructor before any of these steps run.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile(objRawGerberData==null?0:objRawGerberData.OID,strOriginalFileName,dOffsetX,dOffsetY,dScale,dAngle,(DataContractBizTypes.CoordSys)(int)objCoordSys,bConsiderBoardSideCoordSysUponRendering)");

         using (var ts = new TransactionScope(SessionInstance))
         {
            int nAttempt = 0;
            lock (LockObject)
            {
               while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                     else
                     {
                        var data = new Contracts.Data.Business.Objects.GerberFile();
                        if (null != objRawGerberData)
                           data.RawGerberData = new Contracts.Data.Business.Objects.StreamWrapper { OID_Long = objRawGerberData.OID_Long };
                        if (null != strOriginalFileName)
                           data.OriginalFileName = strOriginalFileName;
                        if (dOffsetX.HasValue)
                           data.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue)
                           data.OffsetY = dOffsetY.Value;
                        if (dScale.HasValue)
                           data.Scale = dScale.Value;
                        if (dAngle.HasValue)
                           data.Angle = dAngle.Value;
                        if (objCoordSys.HasValue)
                           data.CoordSys_Int = (int)objCoordSys.Value;
                        if (bConsiderBoardSideCoordSysUponRendering.HasValue)
                           data.ConsiderBoardSideCoordSysUponRendering = bConsiderBoardSideCoordSysUponRendering.Value;
                        // The new object's OID comes from the service reply, not from anything set
                        // on this side.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                  }
                  catch (SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("GerberFile(ProxyBiz.StreamWrapper objRawGerberData,string strOriginalFileName,double? dOffsetX,double? dOffsetY,double? dScale,double? dAngle,ProxyBizTypes.CoordSys? objCoordSys,bool? bConsiderBoardSideCoordSysUponRendering, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            ts.Commit();
         }
      }


      /// <summary>
      /// Rebinds a deserialized object to Session.InitializingSessionForDeserialization, so that
      /// session must be set before deserialization starts. Resource objects are then registered in
      /// its static non-server cache under their OID. Parent links of sub-objects are restored
      /// last.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(Object sender)
      {
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         if (_session != null && IsResourceObject)
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
         //Set parent
         SetParentsAfterDeserialization();
      }


      /// <summary>
      /// Creates a new <see cref="GerberFile"/> object.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberFile(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public GerberFile()
      {
         // Creates an empty object on the server with no initial data and loads the reply. Unlike
         // the overloads that take initial values, this path opens no TransactionScope.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile()");
         int nAttempt = 0;
         lock (LockObject)
         {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  else
                  {
                     // return leaves the loop, the lock and the constructor as soon as the load
                     // succeeds.
                     LoadData(GetChannel().Create());
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("GerberFile(): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }


      /// <summary>
      /// Creates a new <see cref="GerberFile"/> with the specified session.
      /// </summary>
      public GerberFile(Session session)
         : base(session)
      {
         // Same empty-create flow as the parameterless constructor, bound to the given session;
         // the debug text is the same literal.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile()");
         int nAttempt = 0;
         lock (LockObject)
         {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  else
                  {
                     LoadData(GetChannel().Create());
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("GerberFile(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Used when the object arrives inside a parent's data. The parent is set first, then
      /// LoadData, and only then is the object added to the parent's server-object sub-object
      /// cache, so the OID set by LoadData is already in place.
      /// </summary>
      internal GerberFile(Contracts.Data.Business.Objects.GerberFile data, IObject parent, Session session)
         : base(session)
      {
         SetParent(parent, true, true);
         LoadData(data);
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Same as the previous constructor, except that false is passed as SetParent's first flag
      /// and the association id is stored. OnUpdatedAssociation sends that id to the server.
      /// </summary>
      internal GerberFile(Contracts.Data.Business.Objects.GerberFile data, IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);
         _aid = aid;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Builds the proxy from a server create notification without calling LoadData. The type is
      /// set, any update packets in the notification are applied to the fields, and a fresh empty
      /// display-setting list is made with its change handlers. IsLoaded is then set directly.
      /// </summary>
      internal GerberFile(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
         : base(session, notificationCreate)
      {
         SetParent(parent, false, true);
         UpdateObjectType(ObjectType.GerberFile);
         if (null != notificationCreate.NotificationUpdate)
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
         // Hooking the five list events makes each later local add, remove, clear, swap or move on
         // the list call the matching handler below, which forwards it to the service.
         _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
         _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
         _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
         _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
         _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
         _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Creates a proxy under the given parent and association without any service call. Fields
      /// keep their initializer defaults and the display-setting list starts empty with handlers
      /// attached.
      /// </summary>
      internal GerberFile(IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         UpdateObjectType(ObjectType.GerberFile);
         _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
         _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
         _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
         _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
         _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
         _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;
         _aid = aid;
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      #endregion



      #region Internal Methods

      /// <summary>
      /// Entry point for base-class code holding a general contract object. Data that is not a
      /// GerberFile contract is ignored without error.
      /// </summary>
      internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         var tmpData = data as Contracts.Data.Business.Objects.GerberFile;
         if (null != tmpData)
            LoadData(tmpData);
      }

      /// <summary>
      /// Copies a server contract into this proxy. It is reached from the constructors, Reload and
      /// LoadDataFromBase, and because the lock is re-entrant, calls made from inside the
      /// constructors' locked loops do not block.
      /// </summary>
      internal void LoadData(Contracts.Data.Business.Objects.GerberFile data)
      {
         lock (LockObject)
         {
            // An already loaded resource object is never reloaded, so its first data stays for the
            // rest of its life.
            if (IsLoaded && IsResourceObject)
               return;

            Logger.DoLog("Loading GerberFile with OID: {0}", data.OID_Long);
            // IsLoaded is false while the fields are half-written and becomes true again only at
            // the end. An exception in between leaves it false.
            IsLoaded = false;
            // A negative OID that the session has mapped is swapped for its mapped value before
            // use. For example, incoming -7 with MapOids[-7] = 512 makes this proxy take OID 512.
            // A negative OID without a mapping, or any non-negative one, is kept as it is.
            if (0 > data.OID_Long && SessionInstance.MapOids.ContainsKey(data.OID_Long))
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            SetOid(data.OID_Long);
            base.LoadData(data);
            // The proxy is registered in the newly-created non-server cache only after its OID is
            // final.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            _fieldOriginalFileName = data.OriginalFileName;
            _fieldOffsetX = data.OffsetX;
            _fieldOffsetY = data.OffsetY;
            _fieldScale = data.Scale;
            _fieldAngle = data.Angle;
            // The cast accepts any integer, whether or not it names a declared CoordSys member.
            _fieldCoordSys = (CoordSys)data.CoordSys_Int;
            _fieldConsiderBoardSideCoordSysUponRendering = data.ConsiderBoardSideCoordSysUponRendering;
            // If the incoming reference matches the current proxy in both OID and object type,
            // that proxy is refreshed in place, so references held elsewhere stay valid. Otherwise
            // a proxy is fetched or created for the new data. A missing reference clears the
            // field.
            if (null != data.RawGerberData)
            {
               if (null != _fieldRawGerberData && _fieldRawGerberData.OID_Long == data.RawGerberData.OID_Long && (int)_fieldRawGerberData.ObjectType == data.RawGerberData.ObjectType_Int)
                  _fieldRawGerberData.LoadData(data.RawGerberData);
               else
                  _fieldRawGerberData = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.RawGerberData, this, AssociationId.GerberFile_m_spRawGerberData, false);
            }
            else
               _fieldRawGerberData = null;
            // First load: the list does not exist yet, so it is created and filled in server
            // order. Resource objects get a list with no association id and no handlers, so local
            // edits to it are not forwarded; other objects get all five handlers.
            if (null == _fieldGerberLayerDisplaySettings)
            {
               if (IsResourceObject)
                  _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, false, false);
               else
               {
                  _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
                  _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
                  _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
                  _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
                  _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
                  _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;
               }
               if (null != data.GerberLayerDisplaySettings)
               {
                  foreach (Contracts.Data.Business.Objects.GerberLayerDisplaySetting item in data.GerberLayerDisplaySettings)
                  {
                     // Each entry is looked up or created with the list as its parent, then
                     // appended through AddInternal with -1 passed as the index.
                     var tmpGerberLayerDisplaySetting = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(SessionInstance, item, _fieldGerberLayerDisplaySettings, AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false);
                     _fieldGerberLayerDisplaySettings.AddInternal(tmpGerberLayerDisplaySetting, -1);
                  }
               }
            }
            else if (null != data.GerberLayerDisplaySettings)
            {
               var dictClientData = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(_fieldGerberLayerDisplaySettings, data.GerberLayerDisplaySettings);
               var syncList = new List<GerberLayerDisplaySetting>(data.GerberLayerDisplaySettings.Count);
               // i is the position in the incoming list and is used as the dictionary key, so it
               // must advance once per item, matched or not.
               var i = 0;
               foreach (Contracts.Data.Business.Objects.GerberLayerDisplaySetting item in data.GerberLayerDisplaySettings)
               {
                  GerberLayerDisplaySetting localData = null;
                  if (dictClientData.ContainsKey(i))
                  {
                     localData = dictClientData[i];
                     localData.LoadData(item);
                  }
                  else
                     localData = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(SessionInstance, item, _fieldGerberLayerDisplaySettings, AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false);
                  syncList.Add(localData);
                  ++i;
               }
               // SyncInternal receives the finished list only after every entry has been loaded or
               // created.
               _fieldGerberLayerDisplaySettings.SyncInternal(syncList);
            }
            else
               _fieldGerberLayerDisplaySettings.ClearInternal();
            // Resource objects are also kept in the static non-server cache, which is what the
            // early-return check above relies on.
            if (IsResourceObject)
               SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            UpdateObjectType(ObjectType.GerberFile);
            // The completion hook gets the raw contract while IsLoaded is still false.
            OnLoadDataComplete(data);
            IsLoaded = true;
         }
      }

      /// <summary>
      /// Fetches the current server state and runs it through LoadData. For a resource object that
      /// is already loaded, LoadData returns at once, so Reload leaves it unchanged.
      /// </summary>
      public override void Reload()
      {
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile.Reload()");

         int nAttempt = 0;
         lock (LockObject)
         {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  else
                  {
                     // Most channel calls in this class identify the object by the same three
                     // values: its OID, ParentId_Long and ServerObjectId.
                     Contracts.Data.Business.Objects.GerberFile data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("GerberFile.Reload(): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Called by the list when an item is being added locally. The item's session is validated,
      /// then the server is told the item's OID. nOid is never changed from -1, so this handler and
      /// the four after it all return -1.
      /// </summary>
      private long OnGerberLayerDisplaySettingsAdding(Object sender, ListChangeArgs args)
      {
         long nOid = -1;
         // The service call runs in its own TransactionScope with no retry loop. A communication
         // exception goes straight back to the list operation, and Commit is skipped.
         using (var ts = new TransactionScope(SessionInstance))
         {
            ValidateObjectSessionInstances(args.Item);
            lock (LockObject)
               GetChannel().GerberLayerDisplaySettingsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GerberLayerDisplaySetting)args.Item).OID_Long);
            ts.Commit();
         }

         return nOid;
      }

      /// <summary>
      /// The server receives the item's position from IndexOf rather than its OID. The lookup
      /// therefore depends on the item still being present in GerberLayerDisplaySettings when this
      /// handler runs.
      /// </summary>
      private long OnGerberLayerDisplaySettingsRemoving(Object sender, ListChangeArgs args)
      {
         long nOid = -1;
         using (var ts = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
               GetChannel().GerberLayerDisplaySettingsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GerberLayerDisplaySettings.IndexOf((GerberLayerDisplaySetting)args.Item));
            ts.Commit();
         }

         return nOid;
      }

      /// <summary>
      /// A single clear call is sent for the whole list; no per-item remove calls are made.
      /// </summary>
      private long OnGerberLayerDisplaySettingsClearing(Object sender, ListChangeArgs args)
      {
         long nOid = -1;
         using (var ts = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
               GetChannel().GerberLayerDisplaySettingsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
            ts.Commit();
         }

         return nOid;
      }

      /// <summary>
      /// Value1 and Value2 from the event arguments are passed unchanged to the swap call. The list
      /// that raises the event decides what they hold.
      /// </summary>
      private long OnGerberLayerDisplaySettingsSwapping(Object sender, ListChangeArgs args)
      {
         long nOid = -1;
         using (var ts = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
               GetChannel().GerberLayerDisplaySettingsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
            ts.Commit();
         }

         return nOid;
      }

      /// <summary>
      /// Value1 and Value2 are forwarded unchanged to the move call, in the same order the list
      /// supplies them.
      /// </summary>
      private long OnGerberLayerDisplaySettingsMoving(Object sender, ListChangeArgs args)
      {
         long nOid = -1;
         using (var ts = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
               GetChannel().GerberLayerDisplaySettingsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
            ts.Commit();
         }

         return nOid;
      }

      #endregion


      #region Properties

      /// <summary>
      /// Binary stream of parameters/ extended data. For internal use only.
      /// </summary>
      [Documentation("Binary stream of parameters/ extended data. For internal use only.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [PropertyStereoType(PropertyType.Aggregate)]
      public StreamWrapper RawGerberData
      {
         get { return _fieldRawGerberData; }
         set
         {
            // Assigning the current instance, or one that Equals it, makes no service call. When
            // the field is null this check never matches, so assigning null to a null field still
            // reaches the server.
            if (null != _fieldRawGerberData && _fieldRawGerberData.Equals(value))
               return;
            // Session validation runs before the transaction scope and the lock are taken.
            ValidateObjectSessionInstances(value);

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           // A replaced proxy is detached from this object's sub-object cache and
                           // from its parent before the service call is made.
                           if (null != _fieldRawGerberData && _fieldRawGerberData != value)
                              _fieldRawGerberData.RemoveFromSubObjectCacheAndSetParentNull();
                           if (null != value)
                           {
                              // The server gets only the OID. RollbackManager then records the
                              // previous value before the field is overwritten, so these two steps
                              // must keep this order: recording after the assignment would store
                              // the new value.
                              GetChannel().set_RawGerberData_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                              RollbackManager.Set(_fieldRawGerberData, PropertyId.GerberFile_RawGerberData, this);
                              _fieldRawGerberData = value;
                              // The new value is adopted as a child: its parent is set to this
                              // object, then it is registered in this object's server-object
                              // sub-object cache.
                              _fieldRawGerberData.SetParent(this, false, true);
                              _fieldRawGerberData.AddToServerObjectSubObjectCache(this);
                           }
                           else
                           {
                              // Clearing sends a null OID, and the old value is still recorded for
                              // rollback before the field is set to null.
                              GetChannel().set_RawGerberData_Long(OID_Long, ParentId_Long, ServerObjectId, default(Int64?));
                              RollbackManager.Set(_fieldRawGerberData, PropertyId.GerberFile_RawGerberData, this);
                              _fieldRawGerberData = null;
                           }
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:ProxyBiz.StreamWrapper RawGerberData: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// The property stores the original file name (full path) for history purposes only.
      /// It is not used for any business rules, etc.
      /// </summary>
      [Documentation("The property stores the original file name (full path) for history purposes only. It is not used for any business rules, etc.")]
      [Model(true)]
      [RangeValue(256)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue("")]
      public string OriginalFileName
      {
         get { return _fieldOriginalFileName; }
         set
         {
            // Equals is called on the current field, which starts as an empty string. A null value
            // compares unequal and proceeds to the server call.
            if (_fieldOriginalFileName.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           // The RangeValue of 256 is not checked here, so the string is sent as
                           // given. The old value is recorded for rollback only after the call
                           // succeeds.
                           GetChannel().set_OriginalFileName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldOriginalFileName, PropertyId.GerberFile_OriginalFileName, this);
                           _fieldOriginalFileName = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:string OriginalFileName: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// The Offset value in the X direction.
      /// </summary>
      [Documentation("The Offset value in the X direction.")]
      [Model(true)]
      [RangeValue(-2000,2000)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public double OffsetX
      {
         get { return _fieldOffsetX; }
         set
         {
            // double.Equals treats NaN as equal to NaN, so setting NaN twice makes one call. It
            // also treats 0.0 and -0.0 as equal, so switching between them makes no call.
            if (_fieldOffsetX.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           // The declared range of -2000 to 2000 is not enforced by this setter. A
                           // value of 2500, for example, is passed to set_OffsetX_Long unchanged.
                           GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldOffsetX, PropertyId.GerberFile_OffsetX, this);
                           _fieldOffsetX = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// The Image Offset value in the Y direction.
      /// </summary>
      [Documentation("The Image Offset value in the Y direction.")]
      [Model(true)]
      [RangeValue(-2000,2000)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public double OffsetY
      {
         get { return _fieldOffsetY; }
         set
         {
            // Same flow as OffsetX against set_OffsetY_Long, including the double.Equals
            // short-circuit and the unchecked declared range.
            if (_fieldOffsetY.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldOffsetY, PropertyId.GerberFile_OffsetY, this);
                           _fieldOffsetY = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// Contains all attributes which are used for the drawing of the gerber data
      /// in the context of one board side
      /// </summary>
      [Documentation("Contains all attributes which are used for the drawing of the gerber data in the context of one board side")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [CollectionType("GerberLayerDisplaySetting", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GerberLayerDisplaySettingCollection_Token1)]
      [PropertyStereoType(PropertyType.Collection)]
      public ListProxy<GerberLayerDisplaySetting> GerberLayerDisplaySettings
      {
         // Returns the live proxy list, which stays null until LoadData or an internal constructor
         // creates it. Edits made through it reach the server via the handlers above, unless this
         // is a resource object whose list has none.
         get { return _fieldGerberLayerDisplaySettings; }
      }

      /// <summary>
      /// The Scale value in percent.
      /// This will present the Gerber image with this scaling factor 
      /// (shrink or enlarge the image) in the drawing engine (or equivalent).
      /// </summary>
      [Documentation("The Scale value in percent. This will present the Gerber image with this scaling factor (shrink or enlarge the image) in the drawing engine (or equivalent).")]
      [Model(true)]
      [RangeValue(1,1000)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(100)]
      public double Scale
      {
         get { return _fieldScale; }
         set
         {
            // The declared range of 1 to 1000 is not checked here. The default of 100 comes from
            // the field initializer and matches the DefaultValue attribute.
            if (_fieldScale.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           GetChannel().set_Scale_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldScale, PropertyId.GerberFile_Scale, this);
                           _fieldScale = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:double Scale: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// Contains the angle of rotation relative to the board side.
      /// </summary>
      [Documentation("Contains the angle of rotation relative to the board side.")]
      [Model(true)]
      [DefaultValue(0)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double Angle
      {
         get { return _fieldAngle; }
         set
         {
            // No RangeValue is declared, so any double is sent unchanged, including negative
            // angles.
            if (_fieldAngle.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldAngle, PropertyId.GerberFile_Angle, this);
                           _fieldAngle = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:double Angle: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).
      /// </summary>
      [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).")]
      [Model(true)]
      [DefaultValue(CoordSys.Right0)]
      [PropertyStereoType(PropertyType.Primitive)]
      public CoordSys CoordSys
      {
         get { return _fieldCoordSys; }
         set
         {
            // Enum Equals compares the underlying values. The new value is sent to the server as
            // its integer through set_CoordSys_Int_Long, matching how LoadData reads it back.
            if (_fieldCoordSys.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                           RollbackManager.Set(_fieldCoordSys, PropertyId.GerberFile_CoordSys, this);
                           _fieldCoordSys = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }

      /// <summary>
      /// Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.
      /// </summary>
      [Documentation("Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.")]
      [Model(true)]
      [DefaultValue(false)]
      [PropertyStereoType(PropertyType.Primitive)]
      public bool ConsiderBoardSideCoordSysUponRendering
      {
         get { return _fieldConsiderBoardSideCoordSysUponRendering; }
         set
         {
            // Same flow for a bool, which is sent to the service directly.
            if (_fieldConsiderBoardSideCoordSysUponRendering.Equals(value))
               return;

            using (var ts = new TransactionScope(SessionInstance))
            {
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        else
                        {
                           GetChannel().set_ConsiderBoardSideCoordSysUponRendering_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldConsiderBoardSideCoordSysUponRendering, PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering, this);
                           _fieldConsiderBoardSideCoordSysUponRendering = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("GerberFile:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               ts.Commit();
            }
         }
      }



      #endregion


      #region Protected Methods

      /// <summary>
      /// Sends the association id stored in _aid to the server as an int. In this class _aid is
      /// assigned only by the two internal constructors that take an association id.
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile.OnUpdatedAssociation()");

         int nAttempt = 0;
         lock (LockObject)
         {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  else
                  {
                     GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exception, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("GerberFile.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }


      #endregion

      private Contracts.Service.Business.Objects.IGerberFile GetChannel()
      {
         // The channel is looked up on each call by contract name and SessionInstance. Nothing is
         // cached in this class, so each write and each retry uses whatever channel the session
         // manager returns at that moment.
         return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberFile>("IGerberFile", SessionInstance);
      }

      /// <summary>
      /// Return basic ADK object for use with ADK wrappers (e.g., for interfacing with COM).
      /// </summary>
      Object IProxy.GetProxy()
      {
         // Returns the service channel itself, not this proxy object.
         return GetChannel();
      }


      
      #region Internal Methods

      internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
         // Routes a create notification by association id: display settings go to the list, and
         // unknown ids go to the custom hook. Raw data is attached only when there is no current
         // raw data or its OID is 0. An existing raw-data proxy with a non-zero OID is kept, and
         // the notification does not replace it.
         AssociationId aid = (AssociationId)notificationCreate.AID_Int;
         switch (aid)
         {
            case AssociationId.GerberFile_m_spGerberLayerDisplaySettings:
               _fieldGerberLayerDisplaySettings.ProcessCreateNotification(notificationCreate);
               break;
            case AssociationId.GerberFile_m_spRawGerberData:
               if (null == _fieldRawGerberData || _fieldRawGerberData.OID_Long == 0)
                  _fieldRawGerberData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
               break;
            default:
               OnCustomProcessCreateNotification(notificationCreate);
               break;
         }
      }

      /// <summary>
      /// Process a remove request from the server.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // Raw data is checked first. On a match it is removed from the named server parent, if
         // there is one, and the field is cleared. List entries are tried next and the custom hook
         // last, and true means some part handled the OID.
         if (null != _fieldRawGerberData && _fieldRawGerberData.OID_Long == nDeleteSubObjectOid)
         {
            if (null != ServerParentNamed)
               ServerParentNamed.RemoveSubObject(_fieldRawGerberData);
            _fieldRawGerberData = null;
            return true;
         }
         if (_fieldGerberLayerDisplaySettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            return true;
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         // Packets are applied in order, each through SetVersionAndUpdate with its own version.
         // NewValue is cast to the field's type, so a value the cast cannot take throws and stops
         // the remaining packets. Unknown property ids go to the custom hook.
         for (var i = 0; i < notificationUpdate.Packets.Count; ++i)
         {
            var packet = notificationUpdate.Packets[i];
            int version = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
               case PropertyId.GerberFile_RawGerberData:
                  SetVersionAndUpdate(PropertyId.GerberFile_RawGerberData, version, ref _fieldRawGerberData, (StreamWrapper)packet.NewValue);
                  break;
               case PropertyId.GerberFile_OriginalFileName:
                  SetVersionAndUpdate(PropertyId.GerberFile_OriginalFileName, version, ref _fieldOriginalFileName, (string)packet.NewValue);
                  break;
               case PropertyId.GerberFile_OffsetX:
                  SetVersionAndUpdate(PropertyId.GerberFile_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                  break;
               case PropertyId.GerberFile_OffsetY:
                  SetVersionAndUpdate(PropertyId.GerberFile_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                  break;
               case PropertyId.GerberFile_Scale:
                  SetVersionAndUpdate(PropertyId.GerberFile_Scale, version, ref _fieldScale, (double)packet.NewValue);
                  break;
               case PropertyId.GerberFile_Angle:
                  SetVersionAndUpdate(PropertyId.GerberFile_Angle, version, ref _fieldAngle, (double)packet.NewValue);
                  break;
               case PropertyId.GerberFile_CoordSys:
                  SetVersionAndUpdate(PropertyId.GerberFile_CoordSys, version, ref _fieldCoordSys, (CoordSys)packet.NewValue);
                  break;
               case PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering:
                  SetVersionAndUpdate(PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering, version, ref _fieldConsiderBoardSideCoordSysUponRendering, (bool)packet.NewValue);
                  break;
               default:
                  OnCustomProcessUpdateNotification(packet);
                  break;
            }
         }
      }

      /// <summary>
      /// Find an object, that is identified by a OID.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // The int overloads in this class widen the OID to long and forward to the long version.
         return FindObject((long)nOid);
      }

      /// <summary>
      /// Find an object, that is identified by a OID.
      /// </summary>
      public override IObject FindObject(long nOid)
      {
         // Delegates to InternalFindObject and logs the outcome in finally. When the search
         // throws, the error is logged and rethrown, and the finally block still logs "did not
         // find" because found is still null.
         IObject found = null;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile[{1}]:FindObject({0})", nOid, OID_Long);
         try
         {
            found = InternalFindObject(nOid);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.FindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            if (null != found)
               Logger.DoLog("GerberFile[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
            else
               Logger.DoLog("GerberFile[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
         }
      }

      /// <summary>
      /// Find an object, that is identified by an OID. The deep search also includes named objects.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Find an object, that is identified by an OID. The deep search also includes named objects.
      /// </summary>
      public override IObject FindObjectDeep(long nOid)
      {
         IObject found = null;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile[{1}]:FindObjectDeep({0})", nOid, OID_Long);
         try
         {
            // Same wrapper pattern around InternalFindObjectDeep, with the result logged by type
            // name in finally.
            found = InternalFindObjectDeep(nOid);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            if (null != found)
               Logger.DoLog("GerberFile[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
            else
               Logger.DoLog("GerberFile[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
         }
      }


      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         // The null check comes before any logging, so a null dictionary throws
         // ArgumentNullException with no debug line. The finally block logs the dictionary's total
         // count, which includes entries that were already there before the call.
         if (null == dictServerObjects)
            throw new ArgumentNullException("dictServerObjects");
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
         try
         {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            return;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            Logger.DoLog("GerberFile[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
         }
      }


      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         if (null == childObjects)
            throw new ArgumentNullException("childObjects");
         // Unlike the other public wrappers here, this one writes no log line on success.
         try
         {
            InternalGetChildSubObjects(childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      /// <summary>
      /// Find a server object that is identified by its unique id (assigned by client).
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Find a server object that is identified by its unique id (assigned by client).
      /// </summary>
      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject found = null;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
         try
         {
            // Same wrapper pattern around InternalFindServerObject, which searches by server
            // object id rather than OID.
            found = InternalFindServerObject(nServerObjectId);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            if (null != found)
               Logger.DoLog("GerberFile[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID_Long);
            else
               Logger.DoLog("GerberFile[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
         }
      }


      /// <summary>
      /// Check, if object with the specified OID is referenced as an sub node in the client hierarchy.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// Check, if object with the specified OID is referenced as an sub node in the client hierarchy.
      /// </summary>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         bool bIsReferenced = false;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting GerberFile[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
         try
         {
            // bIsReferenced stays false in the finally log whenever the inner call threw.
            bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            return bIsReferenced;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            Logger.DoLog("GerberFile[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
         }
      }

      #endregion

      #region Undo Management

      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first entry of the operation is read. Its stored value is written straight
         // into the matching field, with no service call and no new rollback record, and unknown
         // property ids go to OnCustomUndo.
         var prop = operation[0];
         var propertyId = prop.Id;
         var value = prop.Value;
         switch (propertyId)
         {
            case PropertyId.GerberFile_RawGerberData:
               {
                  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRawGerberData + "] Orig Value = [" + value + "].", "Undo");
                  // The current raw-data proxy is detached only when it differs from the stored
                  // one. The restored proxy, if not null, is then re-parented to this object and
                  // re-cached, mirroring the setter.
                  if (_fieldRawGerberData != null && _fieldRawGerberData != (StreamWrapper)value)
                     _fieldRawGerberData.RemoveFromSubObjectCacheAndSetParentNull();
                  var tmpOriginalPropertyValue = _fieldRawGerberData;
                  _fieldRawGerberData = (StreamWrapper)value;
                  if (_fieldRawGerberData != null)
                  {
                     _fieldRawGerberData.SetParent(this, false, true);
                     _fieldRawGerberData.AddToServerObjectSubObjectCache(this);
                  }
                  value = tmpOriginalPropertyValue;
               }
               break;
            case PropertyId.GerberFile_OriginalFileName:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOriginalFileName + "] Orig Value = [" + value + "].", "Undo");
               var tmpOriginalFileNameOriginalValue = _fieldOriginalFileName;
               _fieldOriginalFileName = (string)value;
               value = tmpOriginalFileNameOriginalValue;
               break;
            case PropertyId.GerberFile_OffsetX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
               var tmpOffsetXOriginalValue = _fieldOffsetX;
               _fieldOffsetX = (double)value;
               value = tmpOffsetXOriginalValue;
               break;
            case PropertyId.GerberFile_OffsetY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
               var tmpOffsetYOriginalValue = _fieldOffsetY;
               _fieldOffsetY = (double)value;
               value = tmpOffsetYOriginalValue;
               break;
            case PropertyId.GerberFile_Scale:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScale + "] Orig Value = [" + value + "].", "Undo");
               var tmpScaleOriginalValue = _fieldScale;
               _fieldScale = (double)value;
               value = tmpScaleOriginalValue;
               break;
            case PropertyId.GerberFile_Angle:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
               var tmpAngleOriginalValue = _fieldAngle;
               _fieldAngle = (double)value;
               value = tmpAngleOriginalValue;
               break;
            case PropertyId.GerberFile_CoordSys:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + value + "].", "Undo");
               var tmpCoordSysOriginalValue = _fieldCoordSys;
               _fieldCoordSys = (CoordSys)value;
               value = tmpCoordSysOriginalValue;
               break;
            case PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConsiderBoardSideCoordSysUponRendering + "] Orig Value = [" + value + "].", "Undo");
               var tmpConsiderBoardSideCoordSysUponRenderingOriginalValue = _fieldConsiderBoardSideCoordSysUponRendering;
               _fieldConsiderBoardSideCoordSysUponRendering = (bool)value;
               value = tmpConsiderBoardSideCoordSysUponRenderingOriginalValue;
               break;
            default:
               value = OnCustomUndo(propertyId, value);
               break;
         }
      }
      #endregion

      #region InternalOperations

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((long)nOid);
      }

      /// <summary>
      /// Checks this object, then raw data and everything below it, then the display-setting list
      /// and its contents, then the custom hook. The first hit wins, so an OID found under raw data
      /// is returned before the list is searched.
      /// </summary>
      public override IObject InternalFindObject(long nOid)
      {
         try
         {
            if (OID_Long == nOid)
               return this;
            IObject found = null;
            if (null != _fieldRawGerberData)
            {
               if (_fieldRawGerberData.OID_Long == nOid)
                  return _fieldRawGerberData;
               found = ((InternalIObject)_fieldRawGerberData).InternalFindObject(nOid);
               if (null != found)
                  return found;
            }
            if (null != _fieldGerberLayerDisplaySettings)
            {
               if (_fieldGerberLayerDisplaySettings.OID_Long == nOid)
                  return _fieldGerberLayerDisplaySettings;
               found = ((InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindObject(nOid);
               if (null != found)
                  return found;
            }
            found = OnInternalFindObject(nOid);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Same order as InternalFindObject, but each child is asked through its deep variant, which
      /// the public summary says also covers named objects.
      /// </summary>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            IObject found = null;
            if (OID_Long == nOid)
               return this;
            if (null != _fieldRawGerberData)
            {
               if (_fieldRawGerberData.OID_Long == nOid)
                  return _fieldRawGerberData;
               found = ((InternalIObject)_fieldRawGerberData).InternalFindObjectDeep(nOid);
               if (null != found)
                  return found;
            }
            if (null != _fieldGerberLayerDisplaySettings)
            {
               if (_fieldGerberLayerDisplaySettings.OID_Long == nOid)
                  return _fieldGerberLayerDisplaySettings;
               found = ((InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindObjectDeep(nOid);
               if (null != found)
                  return found;
            }
            found = OnInternalFindObjectDeep(nOid);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Unlike the OID searches, this object itself is never matched here: only raw data, the list
      /// and the custom hook are asked, in that order.
      /// </summary>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            IObject found = null;
            if (null != _fieldRawGerberData)
            {
               found = ((InternalIObject)_fieldRawGerberData).InternalFindServerObject(nServerObjectId);
               if (null != found)
                  return found;
            }
            if (null != _fieldGerberLayerDisplaySettings)
            {
               found = ((InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindServerObject(nServerObjectId);
               if (null != found)
                  return found;
            }
            found = OnInternalFindServerObject(nServerObjectId);
            return found;
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // The level is raised once before the children are visited, so both children and the
            // custom hook get the same level: called with 2, each receives 3. Children flagged as
            // resource objects are skipped.
            nHierarchyLevel += 1;
            if (null != _fieldRawGerberData && !_fieldRawGerberData.IsResourceObject)
               ((InternalIObject)_fieldRawGerberData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            if (null != _fieldGerberLayerDisplaySettings && !_fieldGerberLayerDisplaySettings.IsResourceObject)
               ((InternalIObject)_fieldGerberLayerDisplaySettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // This object is added first, then children that are neither resource nor named
            // objects are descended into, so the caller's list gets parents ahead of their
            // sub-objects.
            childObjects.Add(this);
            if (null != _fieldRawGerberData && !_fieldRawGerberData.IsResourceObject && !_fieldRawGerberData.IsNamedObject)
               ((InternalIObject)_fieldRawGerberData).InternalGetChildSubObjects(childObjects);
            if (null != _fieldGerberLayerDisplaySettings && !_fieldGerberLayerDisplaySettings.IsResourceObject && !_fieldGerberLayerDisplaySettings.IsNamedObject)
               ((InternalIObject)_fieldGerberLayerDisplaySettings).InternalGetChildSubObjects(childObjects);
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }


      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long)nOid);
      }

      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // Returns true if this object, raw data, the list, or anything below them has the OID,
            // or if the custom hook reports it.
            if (OID_Long == nOid)
               return true;
            if (null != _fieldRawGerberData)
            {
               if (_fieldRawGerberData.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldRawGerberData).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (null != _fieldGerberLayerDisplaySettings)
            {
               if (_fieldGerberLayerDisplaySettings.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldGerberLayerDisplaySettings).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception e)
         {
            Logger.DoLog("GerberFile.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      #endregion

      #region Fields

      /// <summary>
      /// Child raw-data proxy, null when there is none. The setter, LoadData, notifications and
      /// Undo all reassign it.
      /// </summary>
      private StreamWrapper _fieldRawGerberData;
      /// <summary>
      /// Initial values match the DefaultValue attributes: an empty file name, scale 100 and
      /// CoordSys.Right0. Offsets, angle and the rendering flag start at zero or false.
      /// </summary>
      private string _fieldOriginalFileName = "";
      private double _fieldOffsetX;
      private double _fieldOffsetY;
      private double _fieldScale = 100;
      private double _fieldAngle;
      private CoordSys _fieldCoordSys = CoordSys.Right0;
      private bool _fieldConsiderBoardSideCoordSysUponRendering;
      /// <summary>
      /// Created by LoadData or an internal constructor. LoadData uses its null state to choose
      /// between a first fill and reconciliation of an existing list.
      /// </summary>
      private ListProxy<GerberLayerDisplaySetting> _fieldGerberLayerDisplaySettings;

      #endregion      
   }
}
