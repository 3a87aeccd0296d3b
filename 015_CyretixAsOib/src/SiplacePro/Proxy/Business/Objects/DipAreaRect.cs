/*
 * Client-side proxy for a rectangular area held by a remote service, with two offsets, two sizes
 * and a color. Constructors create the record on the service, take data from a parent proxy, or
 * build the object from a create notification; data loads go through LoadData, which remaps
 * negative OIDs and registers the object in the session cache. Setters send each change over the
 * GetChannel channel inside a TransactionScope and a retry loop, record the old value with
 * RollbackManager, then update the field. IUndo.Undo and update notifications also write the
 * fields, but only locally. Remote work runs under LockObject and shares the SessionInstance
 * liveness flag and retry limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using System;
   using System.ComponentModel;
   using System.Runtime.Serialization;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using Cyretix.As.Oib.Common.Proxy.Logging;
   using System.ServiceModel;
   using Cyretix.As.Oib.Common.Utilities;
   using System.Collections.Generic;
   using System.Drawing;

   /// <summary>
   /// Class DipAreaRect
   /// </summary>
   [Serializable]
   public sealed class DipAreaRect : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
   {
      /// <summary/>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
      {
         // The session is set first because the check below reads _session; it is taken from
         // Session.InitializingSessionForDeserialization.
         SetSessionInstance(Session.InitializingSessionForDeserialization);

         // Resource objects go into the static non-server cache under OID_Long, the same
         // registration LoadData performs. If no session is set, registration is skipped without
         // error.
         if (_session != null && this.IsResourceObject)
         {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
         }

         // Parent links are rebuilt last, after the session and the cache entry are in place.
         SetParentsAfterDeserialization();
      }

      #region Constructors

      /// <summary/>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipAreaRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public DipAreaRect()
      {
         // No session is passed, so SessionInstance here is whatever the base parameterless
         // constructor leaves; the loop below is otherwise the same as in the Session overload.
         using (new Log4NetRuntimeContextScope("DipAreaRect()"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect()");
            }

            // Retry counter, passed by reference to ReliableChannelHelper. The loop ends on
            // success (break), on any exception other than a communication or socket error
            // (rethrown), or once the counter reaches MaxNumberOfRetryAttempts. If that limit is 0
            // or less, the body never runs and nothing is loaded.
            int numberOfRetry = 0;

            // The lock is held for the whole loop, so other members that take LockObject cannot
            // run between the create call and the load. LoadData takes the same lock again, which
            // Monitor locks allow because they are re-entrant.
            lock (LockObject)
            {
               while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // If the service was last seen as down and the session is not initializing,
                     // no call is attempted: ForceCheckAlive probes the service, may advance the
                     // counter, and the next pass tries again. During initialization the create
                     // call is attempted even when IsServiceAlive is false.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                     }
                     else
                     {
                        // Create returns the new record's data contract, which is loaded into this
                        // proxy. The service is marked alive and the loop left only after the load
                        // succeeds.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException ex)
                  {
                     // Communication and socket failures go to the helper together with the
                     // counter so that the loop can retry. Any other exception is logged and
                     // rethrown at once, which ends construction.
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (Exception ex)
                  {
                     Logger.DoLog("DipAreaRect(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary/>
      public DipAreaRect(Session session)
         : base(session)
      {
         // Same create-and-retry loop as the parameterless constructor, but SessionInstance comes
         // from the session given to the base constructor.
         using (new Log4NetRuntimeContextScope("DipAreaRect(ProxyArch.Session session)"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect()");
            }

            int numberOfRetry = 0;

            lock (LockObject)
            {
               while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                     }
                     else
                     {
                        // Create is sent over the channel of the given session, and the returned
                        // data is loaded under the lock.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException ex)
                  {
                     // As in the other constructor, only CommunicationException and
                     // SocketException lead to another pass.
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (Exception ex)
                  {
                     Logger.DoLog("DipAreaRect(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// This Constructor is only used from Object oriented constructor out of other Proxy
      /// with explicit AssociationId
      /// </summary>
      /// <param name="data"></param>
      /// <param name="parent"></param>
      /// <param name="session"></param>
      internal DipAreaRect(Contracts.Data.Business.Objects.DipAreaRect data, IObject parent, Session session)
         : base(session)
      {
         // The parent is set before LoadData and before the sub-object cache registration. This
         // overload passes true as the first SetParent flag, where the AssociationId overloads
         // pass false.
         SetParent(parent, true, true);
         LoadData(data);

         // Registration comes after LoadData, so the object already carries its loaded OID and
         // field values when it is added.
         AddToServerObjectSubObjectCache(parent);
      }

      internal DipAreaRect(Contracts.Data.Business.Objects.DipAreaRect data, IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);

         // The association id is stored after loading. OnUpdatedAssociation later sends this value
         // to the service as an int.
         this._aid = aid;

         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// This Constructor is only used to fill in object data from notification.
      /// </summary>
      internal DipAreaRect(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session):base(session, notificationCreate)
      {

         // No data contract is loaded here. The fields keep their initializer defaults (for
         // example OffsetX -27.5 and SizeX 55) unless the notification carries update packets for
         // them.
         SetParent(parent, false, true);

         UpdateObjectType(ObjectType.DipAreaRect);

         // A create notification may arrive without an update part; in that case no field is
         // touched.
         if (notificationCreate.NotificationUpdate != null)
         {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
         }

         // The object is marked loaded even though only notification packets were applied. For a
         // resource object, this makes a later LoadData or Reload return early.
         this.IsLoaded = true;

         AddToServerObjectSubObjectCache(parent);

      }

      /// <summary>
      /// Builds an object with no data at all: all five fields stay at their initializers, and
      /// IsLoaded is set true without contacting the service.
      /// </summary>
      internal DipAreaRect(IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);

         UpdateObjectType(ObjectType.DipAreaRect);

         this._aid = aid;

         this.IsLoaded = true;

         AddToServerObjectSubObjectCache(parent);

      }

      #endregion

      #region Load Data

      /// <summary>
      /// Any data object that is not a DipAreaRect contract, including null, is ignored without
      /// error.
      /// </summary>
      internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         Contracts.Data.Business.Objects.DipAreaRect _data = data as Contracts.Data.Business.Objects.DipAreaRect;
         if (_data != null)
         {
            LoadData(_data);
         }
      }

      /// <summary>
      /// Central load path, used by every constructor that has data and by Reload. Under LockObject
      /// it copies the five fields from the contract and registers the object in the session cache.
      /// </summary>
      internal void LoadData(Contracts.Data.Business.Objects.DipAreaRect data)
      {
         lock (LockObject)
         {
            // A resource object loads only once; after that, LoadData, and therefore Reload, leave
            // it unchanged.
            if (IsLoaded && IsResourceObject)
            {
               return;
            }
            Logger.DoLog("Loading DipAreaRect with OID: {0}", data.OID_Long);

            // IsLoaded stays false for the rest of the load, so if any step throws, the object is
            // left marked as not loaded.
            IsLoaded = false;

            // A negative OID that has an entry in MapOids is replaced by the mapped value, and the
            // contract passed in is changed as well. Example: data.OID_Long -5 with MapOids[-5] =
            // 1200 makes both the contract and this object use 1200. A negative OID missing from
            // the map is kept as it is.
            if (data.OID_Long < 0)
            {
               if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
               {
                  data.OID_Long = SessionInstance.MapOids[data.OID_Long];
               }
            }

            // The OID is set before base.LoadData and the cache calls, so each of them sees the
            // remapped value.
            SetOid(data.OID_Long);
            base.LoadData(data);

            // Each load that gets past the early return adds the object to the newly created
            // non-server cache under its OID, not only the first load.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            // Fields are written directly, bypassing the setters, so loading sends nothing to the
            // service and adds no rollback entries.
            this._fieldOffsetX = data.OffsetX;
            this._fieldOffsetY = data.OffsetY;
            this._fieldSizeX = data.SizeX;
            this._fieldSizeY = data.SizeY;
            this._fieldColor = data.Color;

            // Resource objects are also kept in the static non-server cache, the same entry that
            // OnDeserialization restores.
            if (IsResourceObject)
            {
               SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            UpdateObjectType(ObjectType.DipAreaRect);

            // The completion hook runs after the fields are set but before IsLoaded turns true.
            OnLoadDataComplete(data);

            IsLoaded = true;
         }
      }
      #endregion

      #region Public Reload
      /// <summary>
      /// Used to reload Properties/Child-/Subobjects of the current Object from the Database
      /// (only works if ohject is connected by WCF).
      /// </summary>
      public override void Reload()
      {
         // Fetches the current record by OID, parent id and server object id, using the same retry
         // loop as the constructors. Because of the LoadData early return, a resource object that
         // is already loaded is not refreshed.
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect.Reload()");
            }

            int numberOfRetry = 0;

            lock (LockObject)
            {
               while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                     }
                     else
                     {
                        // The fetched contract goes through LoadData, so negative-OID remapping
                        // and cache registration apply again.
                        Contracts.Data.Business.Objects.DipAreaRect data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (Exception ex)
                  {
                     Logger.DoLog("DipAreaRect.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }
      #endregion

      #region Public Properties

      /// <summary>
      /// The attributes describe the property for the model. DefaultValue -27.5 matches the
      /// _fieldOffsetX initializer, which is what an object built without data reports.
      /// </summary>
      [RangeValue(-1000, +1000)]
      [DefaultValue(-27.500000)]
      [Documentation("Offset in X of the dip area in [mm].")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double OffsetX
      {
         get
         {
            // Reads the local copy only. The value reflects the last load, setter, undo or update
            // notification.
            return _fieldOffsetX;
         }

         set
         {
            using (new Log4NetRuntimeContextScope("set_double OffsetX"))
            {
               // An equal value returns before any transaction, service call or rollback entry.
               // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
               // either one over its counterpart does nothing.
               if (_fieldOffsetX.Equals(value))
               {
                  return;
               }

               // The transaction is committed only if no exception escapes the loop. A rethrown
               // exception disposes the scope without committing it.
               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {

                  int numberOfRetry = 0;

                  lock (LockObject)
                  {
                     while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {

                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                           }
                           else
                           {
                              // The service is updated first. Only after it accepts the value is
                              // the old value recorded with RollbackManager and the field changed,
                              // so a failed call leaves both the field and the rollback log
                              // untouched.
                              GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);

                              // The pre-change value is recorded under
                              // PropertyId.DipAreaRect_OffsetX, the same id that IUndo.Undo
                              // switches on.
                              RollbackManager.Set(_fieldOffsetX, PropertyId.DipAreaRect_OffsetX, this);
                              _fieldOffsetX = value;

                              SessionInstance.IsServiceAlive = true;
                              break;
                           }
                        }
                        catch (CommunicationException ex)
                        {
                           // Communication and socket errors repeat the whole pass, including the
                           // service call; at that point the field has not changed yet.
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                           Logger.DoLog("DipAreaRect:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }

                  ts.Commit();
               }
            }
         }
      }

      /// <summary>
      /// Same setter pattern as OffsetX. DefaultValue -9.5 matches the _fieldOffsetY initializer.
      /// </summary>
      [RangeValue(-1000, +1000)]
      [DefaultValue(-9.500000)]
      [Documentation("Offset in Y of the dip area in [mm].")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double OffsetY
      {
         get
         {
            return _fieldOffsetY;
         }

         set
         {
            using (new Log4NetRuntimeContextScope("set_double OffsetY"))
            {
               // An unchanged value is dropped before any remote work, as in OffsetX.
               if (_fieldOffsetY.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {

                  int numberOfRetry = 0;

                  lock (LockObject)
                  {
                     while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {

                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                           }
                           else
                           {
                              // Service first, then the rollback record, then the field, so a
                              // failed call changes nothing locally.
                              GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);

                              RollbackManager.Set(_fieldOffsetY, PropertyId.DipAreaRect_OffsetY, this);
                              _fieldOffsetY = value;

                              SessionInstance.IsServiceAlive = true;
                              break;
                           }
                        }
                        catch (CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                           Logger.DoLog("DipAreaRect:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }

                  // Reached only when no exception has left the loop.
                  ts.Commit();
               }
            }
         }
      }

      /// <summary>
      /// The size range starts at 0 rather than -1000. DefaultValue 55 matches the _fieldSizeX
      /// initializer.
      /// </summary>
      [RangeValue(0, +1000)]
      [DefaultValue(55)]
      [Documentation("Size in X (width) in [mm]")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double SizeX
      {
         get
         {
            return _fieldSizeX;
         }

         set
         {
            using (new Log4NetRuntimeContextScope("set_double SizeX"))
            {
               if (_fieldSizeX.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {

                  int numberOfRetry = 0;

                  lock (LockObject)
                  {
                     while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {

                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                           }
                           else
                           {
                              // Same order as the offsets: the service call must succeed before
                              // the rollback entry and the field change.
                              GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);

                              RollbackManager.Set(_fieldSizeX, PropertyId.DipAreaRect_SizeX, this);
                              _fieldSizeX = value;

                              SessionInstance.IsServiceAlive = true;
                              break;
                           }
                        }
                        catch (CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                           Logger.DoLog("DipAreaRect:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }

                  ts.Commit();
               }
            }
         }
      }

      /// <summary>
      /// DefaultValue 75 matches the _fieldSizeY initializer; the setter follows the OffsetX
      /// pattern.
      /// </summary>
      [RangeValue(0, +1000)]
      [DefaultValue(75)]
      [Documentation("Size in Y (length) in [mm]")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double SizeY
      {
         get
         {
            return _fieldSizeY;
         }

         set
         {
            using (new Log4NetRuntimeContextScope("set_double SizeY"))
            {
               if (_fieldSizeY.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {

                  int numberOfRetry = 0;

                  lock (LockObject)
                  {
                     while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {

                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                           }
                           else
                           {
                              // The value is sent unchanged; casting a Double to Double has no
                              // effect.
                              GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);

                              RollbackManager.Set(_fieldSizeY, PropertyId.DipAreaRect_SizeY, this);
                              _fieldSizeY = value;

                              SessionInstance.IsServiceAlive = true;
                              break;
                           }
                        }
                        catch (CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                           Logger.DoLog("DipAreaRect:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }

                  ts.Commit();
               }
            }
         }
      }

      /// <summary>
      /// Unlike the numeric properties, Color has no range attribute, and its backing field has no
      /// initializer. An object built without data therefore holds default(Color), which is
      /// Color.Empty.
      /// </summary>
      [DefaultValue(null)]
      [Documentation("Color of the area.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Color Color
      {
         get
         {
            return _fieldColor;
         }

         set
         {
            using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
            {
               // Color.Equals also compares the name and the known-color state. Color.Red and
               // Color.FromArgb(255, 0, 0) are therefore not equal here, and the second still
               // triggers a service call.
               if (_fieldColor.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {

                  int numberOfRetry = 0;

                  lock (LockObject)
                  {
                     while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {

                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                           }
                           else
                           {
                              // The Color is passed to the channel as is, without a cast.
                              GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                              // Recorded under PropertyId.DipAreaRect_Color, which Undo restores
                              // by unboxing a System.Drawing.Color.
                              RollbackManager.Set(_fieldColor, PropertyId.DipAreaRect_Color, this);
                              _fieldColor = value;

                              SessionInstance.IsServiceAlive = true;
                              break;
                           }
                        }
                        catch (CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                           Logger.DoLog("DipAreaRect:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }

                  ts.Commit();
               }
            }
         }
      }
      #endregion

      #region Protected Methods
      /// <summary>
      /// update of association information (called when parent is changed)
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         // Reports the stored association id to the service using the same retry loop as the
         // setters, but with no transaction and no rollback entry.
         using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect.OnUpdatedAssociation()");
            }

            int numberOfRetry = 0;

            lock (LockObject)
            {
               while (numberOfRetry < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetry);
                     }
                     else
                     {
                        // _aid is cast to int for the call. In this class, only the constructors
                        // that take an AssociationId assign it.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetry, ex, SessionInstance);
                  }

                  catch (Exception ex)
                  {
                     Logger.DoLog("DipAreaRect.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

      #endregion

      #region Private Methods
      private Contracts.Service.Business.Objects.IDipAreaRect GetChannel()
      {
         // The channel is looked up on every call, by contract name and this object's session. All
         // remote calls in this class go through here.
         return SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipAreaRect>("IDipAreaRect", SessionInstance);
      }
      #endregion

      #region IProxy Member

      /// <summary>
      /// returns proxy object
      /// </summary>
      /// <returns></returns>
      Object IProxy.GetProxy()
      {
         // Returns the result of GetChannel, the service channel itself, rather than this proxy.
         return GetChannel();
      }

      #endregion Methods

      #region Methods

      /// <summary>
      /// Create notifications for sub-objects are left entirely to the custom hook; this class adds
      /// no handling of its own.
      /// </summary>
      internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
          int associationID = notificationCreate.AID_Int;
         OnCustomProcessCreateNotification(notificationCreate);
      }

      /// <summary>
      /// Whether a sub-object deletion applies is decided by the custom hook, and its result is
      /// returned unchanged.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         // Each packet is applied by property id, with no service call and no rollback entry. The
         // four numeric properties go through SetVersionAndUpdate with the packet's version; ids
         // this class does not know go to the custom hook.
         foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
         {
            int version = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
               case PropertyId.DipAreaRect_OffsetX:
                  SetVersionAndUpdate(PropertyId.DipAreaRect_OffsetX, version, ref this._fieldOffsetX, (Double)packet.NewValue);
                  break;
               case PropertyId.DipAreaRect_OffsetY:
                  SetVersionAndUpdate(PropertyId.DipAreaRect_OffsetY, version, ref this._fieldOffsetY, (Double)packet.NewValue);
                  break;
               case PropertyId.DipAreaRect_SizeX:
                  SetVersionAndUpdate(PropertyId.DipAreaRect_SizeX, version, ref this._fieldSizeX, (Double)packet.NewValue);
                  break;
               case PropertyId.DipAreaRect_SizeY:
                  SetVersionAndUpdate(PropertyId.DipAreaRect_SizeY, version, ref this._fieldSizeY, (Double)packet.NewValue);
                  break;
               case PropertyId.DipAreaRect_Color:
                  // Color is written straight from ColorValue without a version, unlike the
                  // numeric properties.
                  _fieldColor = packet.ColorValue;
                  break;
               default:
                  OnCustomProcessUpdateNotification(packet);
                  break;
            }
         }
      }

      /// <summary>
      /// This method queries for an IObject in this object with the given OID (recursively).
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      /// <param name="nOid">the OID to search for</param>
      /// <returns>the found object</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // Widening int to long is exact, so this overload finds the same objects as the long
         // overload.
         return this.FindObject((long)nOid);
      }

      /// <summary>
      /// This method queries for an IObject in this object with the given OID (recursively)
      /// </summary>
      /// <param name="nOid">the OID to search for</param>
      /// <returns>the found object</returns>
      public override IObject FindObject(long nOid)
      {
         // The search itself happens in InternalFindObject; this wrapper only adds logging and
         // rethrows failures.
         IObject retVal = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting DipAreaRect[{1}]:FindObject({0})", nOid, OID_Long);
         }
         try
         {
            retVal = InternalFindObject(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            // The finally block logs the outcome even when the search threw. In that case retVal
            // is still null, and the log reports that nothing was found.
            if (retVal != null)
            {
               Logger.DoLog("DipAreaRect[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("DipAreaRect[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
         }

         return retVal;
      }

      /// <summary>
      ///  This method queries for an IObject in this object with the given OID.deep lookup inside leaf object (recursively)
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      /// <param name="nOid">the OID to search for</param>
      /// <returns>the found object</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         // Exact int-to-long widening, then the long overload does the work.
         return this.FindObjectDeep((long)nOid);
      }

      /// <summary>
      /// This method queries for an IObject in this object with the given OID.deep lookup inside leaf object (recursively)
      /// </summary>
      /// <param name="nOid">the OID to search for</param>
      /// <returns>the found object</returns>
      public override IObject FindObjectDeep(long nOid)
      {
         using (new Log4NetRuntimeContextScope("FindObjectDeep"))
         {
            IObject retVal = null;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
               // Same wrapper shape as FindObject, delegating to InternalFindObjectDeep, and its
               // finally block logs the same way on failure.
               retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
               Logger.DoLog("DipAreaRect.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
            finally
            {
               if (retVal != null)
               {
                  Logger.DoLog("DipAreaRect[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
               }
               else
               {
                  Logger.DoLog("DipAreaRect[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
               }
            }

            return retVal;
         }
      }

      /// <summary>
      /// This method gets all <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>s with a <see
      /// cref="AssociationType"/> of Composition that have a direct or
      /// indirect (i.e. multiple length chain) container association with this object.
      /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>s are limited to those
      /// that are instances of <see cref="ServerObjectBase"/>.
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">a boolean which if true only includes objects already loaded and if false all possible objects.</param>
      /// <param name="nHierarchyLevel">An integer hierarchy level to define how many levels of children should be returned.  Zero means none.</param>
      /// <param name="dictServerObjects">the dictionary which will be populated with ServerObject</param>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
         {
            // The null check runs before logging and before the search, so a null dictionary fails
            // with ArgumentNullException and nothing is logged.
            if (dictServerObjects == null)
            {
               throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
               this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
               Logger.DoLog("DipAreaRect.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
            finally
            {
               // The logged count is the dictionary's total after the call, which includes any
               // entries the caller added beforehand.
               Logger.DoLog("DipAreaRect[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
         }
      }

      /// <summary>
      /// This method gets all child objects with a containment association
      /// that is encapsulated by this object.
      /// </summary>
      /// <param name="childObjects">List of child objects to be populated</param>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // Null is rejected up front; otherwise InternalGetChildSubObjects would fail at
         // childObjects.Add.
         if (childObjects == null)
         {
            throw new ArgumentNullException("childObjects");
         }

         try
         {
            this.InternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// This query returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> representing an object on the SIPLACE server with the specified id.
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      /// <param name="nServerObjectId">id of the server object</param>
      /// <returns>an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> representing the server object</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         // Exact widening to long; the long overload performs the lookup.
         return this.FindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// This query returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> representing an object on the SIPLACE server with the specified id.
      /// </summary>
      /// <param name="nServerObjectId">id of the server object</param>
      /// <returns>an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> representing the server object</returns>
      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject retVal = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting DipAreaRect[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
         }
         try
         {
            // Server object lookup always goes to the hook. Unlike FindObject, this object's own
            // OID is never compared.
            retVal = InternalFindServerObject(nServerObjectId);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (retVal != null)
            {
               Logger.DoLog("DipAreaRect[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("DipAreaRect[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
         }

         return retVal;
      }

      /// <summary>
      /// This method will check if this Object is the object passed in the parameter.
      /// *THIS OVERLOAD IS KEPT FOR BACKWARD COMPATIBILITY ONLY. PLEASE DO NOT USE.  USE THE OTHER OVERLOAD OF THIS SAME METHOD TAKING LONG OIDs
      /// or else compare OID_Long of the two objects to determine if they are the same.
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>true if this object is the same as the object passed in the parameter</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         // Exact widening to long before the hierarchy check.
         return this.IsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// This method will check if this Object is the object passed in the parameter.
      ///  Starting from the current object, find all parent object then find the rootparent /master at the end.
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>true if this object is the same as the object passed in the parameter</returns>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
         {
            bool retVal = false;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting DipAreaRect[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
               // InternalIsReferencedInHierarchy answers true for this object's own OID before it
               // asks the hook.
               retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
               Logger.DoLog("DipAreaRect.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
            finally
            {
               // Logged in the finally block, so a failed check logs false before the exception
               // propagates.
               Logger.DoLog("DipAreaRect[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }

            return retVal;
         }
      }
      #endregion Methods

      #region IUndo Members

      /// <summary/>
      /// <param name="operation"></param>
      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first property of the operation is used. Its Id selects the field, and its
         // Value is written back into that field.
         UndoProperty prop = operation[0];
         PropertyId propId = prop.Id;
         object value = prop.Value;

         // Each case writes the stored value into the field only; no service call is made and no
         // new rollback entry is recorded.
         switch (propId)
         {
            case PropertyId.DipAreaRect_OffsetX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "]" + " Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
               Object _undo_offsetX_ = this._fieldOffsetX;
               // The value is unboxed as Double, so it must be a boxed double; a boxed value of
               // any other type, such as a float, throws InvalidCastException.
               this._fieldOffsetX = (Double)value;
               value = _undo_offsetX_;
               break;
            case PropertyId.DipAreaRect_OffsetY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "]" + " Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
               Object _undo_offsetY_ = this._fieldOffsetY;
               this._fieldOffsetY = (Double)value;
               value = _undo_offsetY_;
               break;
            case PropertyId.DipAreaRect_SizeX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "]" + " Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
               Object _undo_sizeX_ = this._fieldSizeX;
               this._fieldSizeX = (Double)value;
               value = _undo_sizeX_;
               break;
            case PropertyId.DipAreaRect_SizeY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "]" + " Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
               Object _undo_sizeY_ = this._fieldSizeY;
               this._fieldSizeY = (Double)value;
               value = _undo_sizeY_;
               break;
            case PropertyId.DipAreaRect_Color:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "]" + " PropertyId [" + propId.ToString() + "] Value ] [" + _fieldColor.ToString() + "]" + " Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
               Object _undo_color_ = this._fieldColor;
               // Unboxed as System.Drawing.Color, the same type the Color setter records.
               this._fieldColor = (System.Drawing.Color)value;
               value = _undo_color_;
               break;
            default:
               // Property ids that this class does not handle go to the custom undo hook.
               value = OnCustomUndo(propId, value);
               return;
         }

      }

      #endregion

      #region Private Fields

      /// <summary>
      /// The initializers match the DefaultValue attributes. Objects built from a notification or
      /// from an AssociationId alone report these values until data arrives, and _fieldColor starts
      /// as default(Color).
      /// </summary>
      private System.Drawing.Color _fieldColor;
      private Double _fieldOffsetX = -27.500000;
      private Double _fieldOffsetY = -9.500000;
      private Double _fieldSizeX = 55;
      private Double _fieldSizeY = 75;

      #endregion

      #region InternalFind method implementations

      /// <summary>
      /// Internal method to find object with given OID in the object tree. 
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         // Exact widening to long; same result as the long overload.
         return this.InternalFindObject((long)nOid);
      }

      /// <summary>
      /// Internal method to find object with given OID in the object tree. 
      /// </summary>
      public override IObject InternalFindObject(long nOid)
      {
         try
         {
            // A match on this object's own OID ends the search; only otherwise is the hook asked.
            if (OID_Long == nOid)
            {
               return this;
            }
            else
            {
               return this.OnInternalFindObject(nOid);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Internal method to find deep inside the leaf object given OID in the object tree
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return this.InternalFindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Internal method to find deep inside the leaf object given OID in the object tree
      /// </summary>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            // Same own-OID check as InternalFindObject, then the deep-search hook.
            if (OID_Long == nOid)
            {
               return this;
            }
            else
            {
               return this.OnInternalFindObjectDeep(nOid);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Internal method used to find serverobject.
      /// This overload is kept for backward compatibility. DO NOT USE THIS OVERLOAD.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return this.InternalFindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Internal method used to find serverobject.
      /// </summary>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            // There is no own-OID check here, so this method itself never returns this proxy for a
            // server object id.
            return this.OnInternalFindServerObject(nServerObjectId);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Internal method used to get server object
      /// </summary>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
         // The level is raised by one before the hook is called: a caller passing 0 makes the hook
         // receive 1. The change stays local because the int is passed by value.
         nHierarchyLevel++;
			this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Internal method used to get child subobjects
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // This object is added first and the hook adds more after it. An empty list therefore
            // starts with this proxy after the call.
            childObjects.Add(this);
            this.OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Internal method to see that the property OID_Long of certain object is contained in this object (as inner value).
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         // Exact widening to long; the long overload performs the check.
         return this.InternalIsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// Internal method to see that the property OID_Long of certain object is contained in this object (as inner value).
      /// </summary>
      /// <param name="nOid"></param>
      /// <returns></returns>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // Returns true for this object's own OID; any other id is passed to the hook.
            if (OID_Long == nOid)
            {
               return true;
            }
            else
            {
               return this.OnInternalIsReferencedInHierarchy(nOid);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("DipAreaRect.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      #endregion

   }
}
