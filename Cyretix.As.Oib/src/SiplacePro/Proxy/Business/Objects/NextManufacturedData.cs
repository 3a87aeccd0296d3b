/*
 * Client proxy for a next-manufactured-data object held on the server. Public constructors ask the
 * service channel to create the object, either empty or seeded with the OIDs of existing child
 * proxies. Internal constructors wrap data, notifications or placeholders that are received under
 * a parent. LoadData copies a contract object into three child-proxy fields and reuses a child
 * when OID and object type still match. Each setter calls the server first, records the old child
 * with RollbackManager so that IUndo.Undo can swap it back, and then rewires parent links and the
 * sub-object cache. Server notifications create, delete or update children, and the find and
 * enumeration methods walk this object, then the three children in a fixed order, then a custom
 * hook. Every remote call follows one pattern: lock LockObject, loop while the retry count is
 * under the session maximum, call ForceCheckAlive while the service is flagged dead, and on
 * success set IsServiceAlive.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;


using Cyretix;
using Cyretix.As; // for Parameters class
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// Represents a Data access object for <see cref="NextManufacturedData"/> data.
   /// </summary>
   [Serializable()]
   public sealed class NextManufacturedData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IUndo, IProxy
   {
      #region Private Fields
      /// <summary>
      /// The child proxies for the first-lane schedule, the second-lane schedule and the job. Any
      /// of them may be null. They are written by LoadData, the property setters, create, delete
      /// and update notifications, and Undo, and the find and enumeration methods read them in this
      /// order.
      /// </summary>
      private NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData;
      private NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData2;
      private NextManufacturedJobData _fieldNextManufacturedJobData;
      #endregion Private Fields

      #region Constructors and Destructors
      /// <summary>
      /// Constructor for NextManufacturedData.
      /// </summary>
      /// <param name="objNextManufacturedProdScheduleData">Holds Production Schedule related data for the first conveyor lane.</param>
      /// <param name="objNextManufacturedProdScheduleData2">Holds Production Schedule related data for the second conveyor lane.</param>
      /// <param name="objNextManufacturedJobData">Holds Job related data</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedData(NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData, NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2, NextManufacturedJobData objNextManufacturedJobData)
      {
         // This overload passes no session to the base class, so SessionInstance below is whatever
         // the base parameterless constructor supplies. The channel, the retry limit and the alive
         // flags all come from that session.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData(objNextManufacturedProdScheduleData==null?0:objNextManufacturedProdScheduleData.OID,objNextManufacturedProdScheduleData2==null?0:objNextManufacturedProdScheduleData2.OID,objNextManufacturedJobData==null?0:objNextManufacturedJobData.OID)");

         // Commit below is reached only if the retry loop finishes without an exception escaping.
         // A rethrown exception leaves the using block through Dispose and never reaches Commit.
         using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
            // Only the ReliableChannelHelper calls receive this counter by reference, so they
            // alone can move it toward MaxNumberOfRetryAttempts. Apart from that, the loop exits
            // only through the break after a successful create or through a rethrown exception.
            int nNumRetryAttempts = 0;

            // LoadData, Reload, the setters and OnUpdatedAssociation take the same LockObject.
            // LoadData is called again inside this lock, and that is allowed because a C# lock is
            // reentrant on the same thread.
            lock (LockObject)
            {
               while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // When the session is flagged dead and is not initializing, no create call is
                     // made on this pass. ForceCheckAlive is asked to probe the service and may
                     // update the counter, and then the loop tries again. While the session is
                     // initializing, the create is attempted even if the service is flagged dead.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                     }
                     else
                     {
                        // The seed sent to the server holds only the OIDs of the given children,
                        // not their other data. A null argument leaves that property null, so the
                        // server receives no reference for that slot.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData a_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData();
                        if (objNextManufacturedProdScheduleData != null) { a_data.NextManufacturedProdScheduleData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData { OID_Long = objNextManufacturedProdScheduleData.OID_Long }; }
                        if (objNextManufacturedProdScheduleData2 != null) { a_data.NextManufacturedProdScheduleData2 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData { OID_Long = objNextManufacturedProdScheduleData2.OID_Long }; }
                        if (objNextManufacturedJobData != null) { a_data.NextManufacturedJobData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData { OID_Long = objNextManufacturedJobData.OID_Long }; }


                        // The server builds the object from the seed and returns its contract.
                        // LoadData then sets this proxy's OID and child proxies from it.
                        // IsServiceAlive is set only after that succeeds, and break (not return)
                        // is used so the transaction Commit after the lock still runs.
                        LoadData(GetChannel().CreateWithInitialData(a_data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ex)
                  {
                     // Communication and socket failures are handed to the helper along with the
                     // counter, and the loop continues. Any other exception is logged and
                     // rethrown, which aborts construction and skips the Commit.
                     ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Logger.DoLog("NextManufacturedData(ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,ProxyBiz.NextManufacturedJobData objNextManufacturedJobData): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }

            transactionScope.Commit();
         }
      }
      /// <summary>
      /// Constructor for NextManufacturedData.
      /// </summary>
      /// <param name="objNextManufacturedProdScheduleData">Holds Production Schedule related data for the first conveyor lane.</param>
      /// <param name="objNextManufacturedProdScheduleData2">Holds Production Schedule related data for the second conveyor lane.</param>
      /// <param name="objNextManufacturedJobData">Holds Job related data</param>
      /// <param name="session">The session instance where the transaction will take place</param>
      public NextManufacturedData(NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData, NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2, NextManufacturedJobData objNextManufacturedJobData, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         // This overload follows the same create-with-seed sequence as the obsolete one. The
         // difference is that SessionInstance, and so the channel, the lock context and the retry
         // limit, comes from the session passed to the base constructor, which lets the proxy work
         // against a chosen adapter connection.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData(objNextManufacturedProdScheduleData==null?0:objNextManufacturedProdScheduleData.OID,objNextManufacturedProdScheduleData2==null?0:objNextManufacturedProdScheduleData2.OID,objNextManufacturedJobData==null?0:objNextManufacturedJobData.OID)");

         using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
            int nNumRetryAttempts = 0;

            lock (LockObject)
            {
               while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                     }
                     else
                     {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData a_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData();
                        if (objNextManufacturedProdScheduleData != null) { a_data.NextManufacturedProdScheduleData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData { OID_Long = objNextManufacturedProdScheduleData.OID_Long }; }
                        if (objNextManufacturedProdScheduleData2 != null) { a_data.NextManufacturedProdScheduleData2 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData { OID_Long = objNextManufacturedProdScheduleData2.OID_Long }; }
                        if (objNextManufacturedJobData != null) { a_data.NextManufacturedJobData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData { OID_Long = objNextManufacturedJobData.OID_Long }; }


                        // As in the other seeded overload, the returned contract is loaded before
                        // IsServiceAlive is set, and break rather than return keeps the Commit
                        // reachable.
                        LoadData(GetChannel().CreateWithInitialData(a_data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Logger.DoLog("NextManufacturedData(ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,ProxyBiz.NextManufacturedJobData objNextManufacturedJobData, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }

            transactionScope.Commit();
         }
      }

      /// <summary>
      /// Fires when data serialization is done.
      /// </summary>
      /// <param name="sender">Serialized Object</param>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
         // from serialization
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         // After formatter deserialization the proxy is bound to the session used for
         // deserialization. Only if that session exists and this is a resource object is the proxy
         // registered in the static non-server cache under its OID, so that later lookups by OID
         // return this instance.
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
         }
         // Parent links are restored only after the session and the cache registration are in
         // place.
         SetParentsAfterDeserialization();
      }
      /// <summary>
      /// Constructor for NextManufacturedData.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedData()
      {
         // Unlike the seeded overloads, the empty-create constructors open no TransactionScope,
         // and they leave through return as soon as the create succeeds.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData()");

         int nNumRetryAttempts = 0;

         lock (LockObject)
         {
            while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                  }
                  else
                  {
                     // Create takes no arguments, so the server makes an object with no seeded
                     // children. LoadData then assigns the OID it returns and any children the
                     // returned contract already holds.
                     LoadData(GetChannel().Create());
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (System.ServiceModel.CommunicationException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (Exception ex)
               {
                  Logger.DoLog("NextManufacturedData(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }
      /// <summary>
      /// Constructor for NextManufacturedData.
      /// </summary>
      /// <param name="session">The session this object resides in now</param>
      public NextManufacturedData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         // This is the same empty create as the parameterless overload, but against the supplied
         // session. The debug text is the same as in that overload, so the log does not tell the
         // two apart.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData()");

         int nNumRetryAttempts = 0;

         lock (LockObject)
         {
            while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                  }
                  else
                  {
                     LoadData(GetChannel().Create());
                     SessionInstance.IsServiceAlive = true;
                     return ;
                  }
               }
               catch (System.ServiceModel.CommunicationException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (Exception ex)
               {
                  Logger.DoLog("NextManufacturedData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }
      /// <summary>
      /// Wraps contract data already received from the server as a child of parent, with no remote
      /// call. SetParent comes first and registration in the parent's sub-object cache comes last,
      /// after LoadData has set the OID through SetOid. The first SetParent flag is true here,
      /// while the overloads that take an AssociationId or a notification pass false.
      /// </summary>
      internal NextManufacturedData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         SetParent(parent, true, true);
         LoadData(data);
         AddToServerObjectSubObjectCache(parent);
      }
      /// <summary>
      /// Like the previous overload, but it also stores the association id. OnUpdatedAssociation
      /// later sends that id to the server as an int.
      /// </summary>
      internal NextManufacturedData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);
         _aid = aid;
         AddToServerObjectSubObjectCache(parent);
      }
      /// <summary>
      /// Builds the proxy from a create notification instead of from loaded data. If the
      /// notification carries an update, its packets are routed per property through
      /// ProcessUpdateNotification. IsLoaded is then set directly, because LoadData never runs on
      /// this path.
      /// </summary>
      internal NextManufacturedData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session, notificationCreate)
      {
         SetParent(parent, false, true);
         UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);
         if (notificationCreate.NotificationUpdate != null)
         {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
         }
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }
      /// <summary>
      /// A placeholder with only a parent and an association id. All three child fields stay null,
      /// yet the proxy is marked loaded, so nothing will load it on demand.
      /// </summary>
      internal NextManufacturedData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);
         _aid = aid;
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }
      #endregion Constructors and Destructors

      #region Internal Methods
      /// <summary>
      /// The base-typed entry point used by shared code. If the object is null or is not this
      /// contract type, the as-cast yields null and the call does nothing.
      /// </summary>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData data_NextManufacturedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData;
         if (data_NextManufacturedData != null)
         {
            LoadData(data_NextManufacturedData);
         }
      }

      /// <summary>
      /// Copies a contract into this proxy under LockObject, and sets IsLoaded at the end. The data
      /// argument must not be null, because its OID is read before any check.
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData data)
      {
         lock (LockObject)
         {
            // A resource object loads only once. After it is loaded, later calls, including the
            // one from Reload, return here and discard the data passed in.
            if (IsLoaded && IsResourceObject)
            {
               return;
            }

            Logger.DoLog("Loading NextManufacturedData with OID: {0}", data.OID_Long);

            // IsLoaded stays false while the fields are rewritten. If an exception escapes partway
            // through, it remains false.
            IsLoaded = false;

            // A negative OID that has an entry in the session's MapOids is replaced by the mapped
            // value, and the contract object itself is changed as well. For example, -5 with
            // MapOids[-5] = 1200 becomes 1200 before SetOid. A negative OID without an entry is
            // kept as it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];

            SetOid(data.OID_Long);
            base.LoadData(data);

            // Must be put into new list before loading children
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


            {
               // Each child follows the same rule. A null in the data clears the field. An
               // existing proxy with the same OID and object type is refreshed in place and keeps
               // its identity. Anything else is obtained from GetOrCreateNonserver, parented to
               // this object under the slot's association id. For example, a field with OID 42
               // receiving data with OID 42 of the same type reloads; data with OID 43 brings a
               // different proxy.
               if (data.NextManufacturedProdScheduleData != null)
               {
                  #region Test for reference
                  // The proxy's enum type is cast to int so it can be compared with the contract's
                  // ObjectType_Int. An OID match with a different type still takes the create
                  // branch.
                  if (_fieldNextManufacturedProdScheduleData != null && _fieldNextManufacturedProdScheduleData.OID_Long == data.NextManufacturedProdScheduleData.OID_Long && (int) _fieldNextManufacturedProdScheduleData.ObjectType == data.NextManufacturedProdScheduleData.ObjectType_Int)
                  {
                     _fieldNextManufacturedProdScheduleData.LoadData(data.NextManufacturedProdScheduleData);
                  }
                  else
                  #endregion
                  #region Create new complex property type based sub object
                  {
                     _fieldNextManufacturedProdScheduleData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData, NextManufacturedProductionScheduleData>(SessionInstance, data.NextManufacturedProdScheduleData, this, AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData, false);
                  }
                  #endregion
               }
               else
               {
                  _fieldNextManufacturedProdScheduleData = null;
               }
            }
            {
               // The same reuse-or-create rule for the second lane, with its own association id,
               // so the two lanes never share a slot even when they hold the same contract type.
               if (data.NextManufacturedProdScheduleData2 != null)
               {
                  #region Test for reference
                  if (_fieldNextManufacturedProdScheduleData2 != null && _fieldNextManufacturedProdScheduleData2.OID_Long == data.NextManufacturedProdScheduleData2.OID_Long && (int) _fieldNextManufacturedProdScheduleData2.ObjectType == data.NextManufacturedProdScheduleData2.ObjectType_Int)
                  {
                     _fieldNextManufacturedProdScheduleData2.LoadData(data.NextManufacturedProdScheduleData2);
                  }
                  else
                  #endregion
                  #region Create new complex property type based sub object
                  {
                     _fieldNextManufacturedProdScheduleData2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData, NextManufacturedProductionScheduleData>(SessionInstance, data.NextManufacturedProdScheduleData2, this, AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2, false);
                  }
                  #endregion
               }
               else
               {
                  _fieldNextManufacturedProdScheduleData2 = null;
               }
            }
            {
               // The same reuse-or-create rule for the job data. A null job in the data drops the
               // current job proxy from this object.
               if (data.NextManufacturedJobData != null)
               {
                  #region Test for reference
                  if (_fieldNextManufacturedJobData != null && _fieldNextManufacturedJobData.OID_Long == data.NextManufacturedJobData.OID_Long && (int) _fieldNextManufacturedJobData.ObjectType == data.NextManufacturedJobData.ObjectType_Int)
                  {
                     _fieldNextManufacturedJobData.LoadData(data.NextManufacturedJobData);
                  }
                  else
                  #endregion
                  #region Create new complex property type based sub object
                  {
                     _fieldNextManufacturedJobData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData, NextManufacturedJobData>(SessionInstance, data.NextManufacturedJobData, this, AssociationId.NextManufacturedData_m_spNextManufacturedJobData, false);
                  }
                  #endregion
               }
               else
               {
                  _fieldNextManufacturedJobData = null;
               }
            }

            // Besides the newly-created registration made earlier, a resource object also goes
            // into the static non-server cache under its final OID. That is the same cache
            // OnDeserialization uses.
            if (IsResourceObject)
            {
               SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // The object type is fixed and the OnLoadDataComplete hook runs after all three
            // children are settled. IsLoaded becomes true only after the hook returns.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);

            OnLoadDataComplete(data);

            IsLoaded = true;
         }
      }

      #endregion Internal Methods

      #region Public Methods
      /// <summary>
      /// Reload all attributes.
      /// </summary>
      public override void Reload()
      {
         // Fetches the object's current state by OID, parent id and server object id, and loads it
         // under the usual retry loop. For an already loaded resource object, LoadData returns
         // early, so the fetched data has no effect.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData.Reload()");

         int nNumRetryAttempts = 0;

         lock (LockObject)
         {
            while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                  }
                  else
                  {
                     // The three ids identify the object to the server, and the result goes
                     // straight into LoadData while LockObject is still held.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }

               catch (System.ServiceModel.CommunicationException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (Exception ex)
               {
                  Logger.DoLog("NextManufacturedData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }
      #endregion Public Methods

      #region Public Properties
      /// <summary>Holds Production Schedule related data for the first conveyor lane.</summary>
      [Model(true)]
      [PropertyStereoType(PropertyType.Aggregate)]
      [Documentation(@"Holds Production Schedule related data for the first conveyor lane.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData
      {
         get { return _fieldNextManufacturedProdScheduleData; }
         set
         {
            // Returns without any server call when the current child equals the new value. If the
            // current child is null, no early return happens, so assigning null to an empty slot
            // still sends null to the server.
            if (_fieldNextManufacturedProdScheduleData != null && _fieldNextManufacturedProdScheduleData.Equals(value)) return;
            // Session membership of the new value is checked before the transaction is opened and
            // before any server call.
            ValidateObjectSessionInstances(value);
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nNumRetryAttempts = 0;
               #region Server side changed/updated - so we do this on the server

               lock (LockObject)
               {
                  while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                        }
                        else
                        {
                           #region Remove from cache and let GarbageCollector handle it (as long as we have no Undo/Rollback)
                           // The old child is detached from the sub-object cache and loses its
                           // parent, unless it is the very instance being assigned again. This
                           // happens before the server call, so it is repeated on each retry pass.
                           if (_fieldNextManufacturedProdScheduleData != null)
                           {
                              if (!ReferenceEquals(_fieldNextManufacturedProdScheduleData,value))
                              {
                                 _fieldNextManufacturedProdScheduleData.RemoveFromSubObjectCacheAndSetParentNull();
                              }
                           }
                           #endregion

                           if (value != null)
                           {
                              // The server is updated before the local field changes. If the call
                              // throws, the field still holds the old child. Only the new child's
                              // OID is sent.
                              GetChannel().set_NextManufacturedProdScheduleData_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                              // The previous value is recorded under this property id with this
                              // object as the undo target. IUndo.Undo later receives it and puts
                              // it back in the field.
                              RollbackManager.Set(_fieldNextManufacturedProdScheduleData, PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, this);
                              _fieldNextManufacturedProdScheduleData = value ;
                              // The new child is parented to this object and registered in its
                              // sub-object cache, which is the same wiring LoadData and Undo give
                              // a child.
                              _fieldNextManufacturedProdScheduleData.SetParent(this, false, true);
                              // do not call ProcessCreateNotification, because we don't know the OID yet...
                              _fieldNextManufacturedProdScheduleData.AddToServerObjectSubObjectCache(this);
                           }
                           else
                           {
                              // Sending null clears the reference on the server. The old value is
                              // still recorded for rollback before the field is cleared.
                              GetChannel().set_NextManufacturedProdScheduleData_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                              RollbackManager.Set(_fieldNextManufacturedProdScheduleData, PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, this);
                              _fieldNextManufacturedProdScheduleData = null;
                           }
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (System.ServiceModel.CommunicationException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (Exception ex)
                     {
                        Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  }
               }
               #endregion
               // Commit is reached only if no exception escaped the retry loop.
               transactionScope.Commit();
            }
         }
      }

      /// <summary>Holds Production Schedule related data for the second conveyor lane.</summary>
      [Model(true)]
      [PropertyStereoType(PropertyType.Aggregate)]
      [Documentation(@"Holds Production Schedule related data for the second conveyor lane.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2
      {
         get { return _fieldNextManufacturedProdScheduleData2; }
         set
         {
            // The same server-first, record-then-assign sequence as the first-lane setter, using
            // the second lane's channel call and property id.
            if (_fieldNextManufacturedProdScheduleData2 != null && _fieldNextManufacturedProdScheduleData2.Equals(value)) return;
            ValidateObjectSessionInstances(value);
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nNumRetryAttempts = 0;
               #region Server side changed/updated - so we do this on the server

               lock (LockObject)
               {
                  while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                        }
                        else
                        {
                           #region Remove from cache and let GarbageCollector handle it (as long as we have no Undo/Rollback)
                           if (_fieldNextManufacturedProdScheduleData2 != null)
                           {
                              if (!ReferenceEquals(_fieldNextManufacturedProdScheduleData2,value))
                              {
                                 _fieldNextManufacturedProdScheduleData2.RemoveFromSubObjectCacheAndSetParentNull();
                              }
                           }
                           #endregion

                           if (value != null)
                           {
                              // The second lane has its own channel setter, so the first lane's
                              // reference on the server is left as it is.
                              GetChannel().set_NextManufacturedProdScheduleData2_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                              RollbackManager.Set(_fieldNextManufacturedProdScheduleData2, PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, this);
                              _fieldNextManufacturedProdScheduleData2 = value ;
                              _fieldNextManufacturedProdScheduleData2.SetParent(this, false, true);
                              // do not call ProcessCreateNotification, because we don't know the OID yet...
                              _fieldNextManufacturedProdScheduleData2.AddToServerObjectSubObjectCache(this);
                           }
                           else
                           {
                              GetChannel().set_NextManufacturedProdScheduleData2_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                              RollbackManager.Set(_fieldNextManufacturedProdScheduleData2, PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, this);
                              _fieldNextManufacturedProdScheduleData2 = null;
                           }
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (System.ServiceModel.CommunicationException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (Exception ex)
                     {
                        Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  }
               }
               #endregion
               transactionScope.Commit();
            }
         }
      }

      /// <summary>Holds Job related data</summary>
      [Model(true)]
      [PropertyStereoType(PropertyType.Aggregate)]
      [Documentation(@"Holds Job related data")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public NextManufacturedJobData NextManufacturedJobData
      {
         get { return _fieldNextManufacturedJobData; }
         set
         {
            // The same sequence for the job child, including sending null to the server when
            // clearing an empty slot.
            if (_fieldNextManufacturedJobData != null && _fieldNextManufacturedJobData.Equals(value)) return;
            ValidateObjectSessionInstances(value);
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nNumRetryAttempts = 0;
               #region Server side changed/updated - so we do this on the server

               lock (LockObject)
               {
                  while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                        }
                        else
                        {
                           #region Remove from cache and let GarbageCollector handle it (as long as we have no Undo/Rollback)
                           if (_fieldNextManufacturedJobData != null)
                           {
                              if (!ReferenceEquals(_fieldNextManufacturedJobData,value))
                              {
                                 _fieldNextManufacturedJobData.RemoveFromSubObjectCacheAndSetParentNull();
                              }
                           }
                           #endregion

                           if (value != null)
                           {
                              // The job OID goes to the job-specific channel setter. The rollback
                              // entry uses the job property id, which is how Undo routes it back
                              // to this field.
                              GetChannel().set_NextManufacturedJobData_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                              RollbackManager.Set(_fieldNextManufacturedJobData, PropertyId.NextManufacturedData_NextManufacturedJobData, this);
                              _fieldNextManufacturedJobData = value ;
                              _fieldNextManufacturedJobData.SetParent(this, false, true);
                              // do not call ProcessCreateNotification, because we don't know the OID yet...
                              _fieldNextManufacturedJobData.AddToServerObjectSubObjectCache(this);
                           }
                           else
                           {
                              GetChannel().set_NextManufacturedJobData_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                              RollbackManager.Set(_fieldNextManufacturedJobData, PropertyId.NextManufacturedData_NextManufacturedJobData, this);
                              _fieldNextManufacturedJobData = null;
                           }
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (System.ServiceModel.CommunicationException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException ex)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
                     }
                     catch (Exception ex)
                     {
                        Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedJobData NextManufacturedJobData: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  }
               }
               #endregion
               transactionScope.Commit();
            }
         }
      }




      #endregion Public Properties

      #region Protected Methods
      /// <summary>
      /// Informs the server that the association of this object has changed.
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         // Tells the server about this object's association id, using the usual alive check and
         // retry loop. It leaves through return after the first successful call.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData.OnUpdatedAssociation()");

         int nNumRetryAttempts = 0;

         lock (LockObject)
         {
            while (nNumRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetryAttempts);
                  }
                  else
                  {
                     // The association id stored by the constructors is sent as its int value,
                     // together with ServerObjectId and the parent id.
                     GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
               }
               catch (System.ServiceModel.CommunicationException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException ex)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumRetryAttempts, ex, SessionInstance);
               }
               catch (Exception ex)
               {
                  Logger.DoLog("NextManufacturedData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }
      #endregion Protected Methods

      #region Model

      #region Internal Methods

      internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
         // The association id in the notification selects the slot. A slot is filled only when it
         // is empty or holds a proxy whose OID is still 0. For example, a child assigned locally
         // before it has a server OID gets replaced, but one already holding OID 42 is kept.
         // Unknown ids go to OnCustomProcessCreateNotification.
         switch ((AssociationId) notificationCreate.AID_Int)
         {
            case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData:
               if (_fieldNextManufacturedProdScheduleData == null || _fieldNextManufacturedProdScheduleData.OID_Long == 0)
               {
                  _fieldNextManufacturedProdScheduleData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NextManufacturedProductionScheduleData>(SessionInstance, notificationCreate, this);
               }
               break;
            case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2:
               if (_fieldNextManufacturedProdScheduleData2 == null || _fieldNextManufacturedProdScheduleData2.OID_Long == 0)
               {
                  _fieldNextManufacturedProdScheduleData2 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NextManufacturedProductionScheduleData>(SessionInstance, notificationCreate, this);
               }
               break;
            case AssociationId.NextManufacturedData_m_spNextManufacturedJobData:
               if (_fieldNextManufacturedJobData == null || _fieldNextManufacturedJobData.OID_Long == 0)
               {
                  _fieldNextManufacturedJobData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NextManufacturedJobData>(SessionInstance, notificationCreate, this);
               }
               break;
            default:
               OnCustomProcessCreateNotification(notificationCreate);
               break;
         }
      }
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // Children are checked in field order, and the first one whose OID matches is removed
         // from ServerParentNamed, if there is one, and cleared, and true is returned. Only one
         // slot is cleared per call even if two slots hold the same OID. With no match, the custom
         // hook decides the result.
         if (_fieldNextManufacturedProdScheduleData != null && _fieldNextManufacturedProdScheduleData.OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
            {
               ServerParentNamed.RemoveSubObject(_fieldNextManufacturedProdScheduleData);
            }
            _fieldNextManufacturedProdScheduleData = null;
            return true;
         }
         if (_fieldNextManufacturedProdScheduleData2 != null && _fieldNextManufacturedProdScheduleData2.OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
            {
               ServerParentNamed.RemoveSubObject(_fieldNextManufacturedProdScheduleData2);
            }
            _fieldNextManufacturedProdScheduleData2 = null;
            return true;
         }
         if (_fieldNextManufacturedJobData != null && _fieldNextManufacturedJobData.OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
            {
               ServerParentNamed.RemoveSubObject(_fieldNextManufacturedJobData);
            }
            _fieldNextManufacturedJobData = null;
            return true;
         }
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }
      internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         
         // Each packet is handled independently, with its own version. SetVersionAndUpdate gets
         // the field by reference so it can replace the child. NewValue is cast to the slot's
         // type, so a non-null value of another type throws InvalidCastException. Unknown property
         // ids go to OnCustomProcessUpdateNotification.
         foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
         {
            int nNewVersion = notificationUpdatePacket.Version;
            switch ((PropertyId) notificationUpdatePacket.PropertyId_Int)
            {
               case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData:
                  SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, nNewVersion, ref _fieldNextManufacturedProdScheduleData, (NextManufacturedProductionScheduleData)notificationUpdatePacket.NewValue);
                  break;
               case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2:
                  SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, nNewVersion, ref _fieldNextManufacturedProdScheduleData2, (NextManufacturedProductionScheduleData)notificationUpdatePacket.NewValue);
                  break;
               case PropertyId.NextManufacturedData_NextManufacturedJobData:
                  SetVersionAndUpdate(PropertyId.NextManufacturedData_NextManufacturedJobData, nNewVersion, ref _fieldNextManufacturedJobData, (NextManufacturedJobData)notificationUpdatePacket.NewValue);
                  break;
               default:
                  OnCustomProcessUpdateNotification(notificationUpdatePacket);
                  break;
            } // switch ((PropertyId) notificationUpdatePacket.PropertyId_Int)
         } // foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
      }
      #endregion Internal Methods


      #region Public Methods
      /// <summary>
      /// Find an Object in this object based on a specified object id.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // Converting int to long is a widening conversion and loses nothing, so every int
         // overload here gives the same result as the long one.
         return FindObject((long)nOid);
      }
      /// <summary>
      /// Find an Object in this object based on a specified object id.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject FindObject(long nOid)
      {
         IObject objectFound = null;
         // Only the start message depends on IsDebugEnabled. The outcome messages in the finally
         // block are logged either way.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData[{1}]:FindObject({0})", nOid, OID_Long);

         try
         {
            // The search itself is InternalFindObject. If it throws, objectFound is still null, so
            // the finally block logs "did not find" before the exception is rethrown.
            objectFound = InternalFindObject(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (objectFound != null)
            {
               Logger.DoLog("NextManufacturedData[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("NextManufacturedData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
         }
         return objectFound;
      }
      /// <summary>
      /// Find object in this object based on a specifed object id.  The search is a recursive search that includes all sub objects and aggregates.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long)nOid);
      }
      /// <summary>
      /// Find object in this object based on a specifed object id.  The search is a recursive search that includes all sub objects and aggregates.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject FindObjectDeep(long nOid)
      {
         IObject objectFound = null;
         // Same wrapper pattern as FindObject, but around the deep search.
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData[{1}]:FindObjectDeep({0})", nOid, OID_Long);

         try
         {
            // If the deep search throws, the finally block still runs and reports no object found,
            // because objectFound was never assigned.
            objectFound = InternalFindObjectDeep(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (objectFound != null)
            {
               Logger.DoLog("NextManufacturedData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("NextManufacturedData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
         }
         return objectFound;
      }
      /// <summary>
      /// Gets a dictionary list of static server children.  If the bOnlyIncludeLoaded flag is not set to a true value or only 
      /// includes loaded objects.  This call will also asynchronously load missing children.
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">When true only send back objects that are loaded</param>
      /// <param name="nHierarchyLevel">Initial value should be zero (0) for the parameter.  It is incremented by this function for each hierarchy level it recursivly searches.  Can be usefull for debugging.</param>
      /// <param name="dictServerObjects">The input-output dictionary of server objects.</param>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
      {
         // A null dictionary is rejected before any logging or traversal, which also protects the
         // Count read in the finally block.
         if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

         try
         {
            // The dictionary is filled in place by the recursive walk. The nHierarchyLevel passed
            // in is the caller's level, and the walk adds one for the children.
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            // The count logged is the dictionary's total size, which includes entries the caller
            // passed in. It is logged even when the walk failed.
            Logger.DoLog("NextManufacturedData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
         }
      }
      /// <summary>
      /// Gets a list of sub objects of current object.
      /// </summary>
      /// <param name="childObjects">The output list of child objects.</param>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // The list is checked here, and the internal walk adds to it without checking again.
         if (childObjects == null) throw new ArgumentNullException("childObjects");

         try
         {
            InternalGetChildSubObjects(childObjects);
            return;
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      /// <summary>
      /// Find a server object in this object tree based on a specified object id.
      /// </summary>
      /// <param name="nServerObjectId">Server Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }
      /// <summary>
      /// Find a server object in this object tree based on a specified object id.
      /// </summary>
      /// <param name="nServerObjectId">Server Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject objectFound = null;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

         try
         {
            // The server-object search never matches this object itself; only the children and the
            // custom hook can produce a result.
            objectFound = InternalFindServerObject(nServerObjectId);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (objectFound != null)
            {
               Logger.DoLog("NextManufacturedData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("NextManufacturedData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
         }
         return objectFound;
      }
      /// <summary>
      /// Determines if the specified object id is referenced under this object.
      /// </summary>
      /// <param name="nOid">The object id in question.</param>
      /// <returns>
      /// True if the object id is referenced otherwise false.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long)nOid);
      }
      /// <summary>
      /// Determines if the specified object id is referenced under this object.
      /// </summary>
      /// <param name="nOid">The object id in question.</param>
      /// <returns>
      /// True if the object id is referenced otherwise false.
      /// </returns>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         // The result starts false, so a search that throws is logged as returning false before
         // the exception is rethrown.
         bool result = false;
         if (Logger.IsDebugEnabled) Logger.DoLog("Starting NextManufacturedData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
         try
         {
            result = InternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            Logger.DoLog("NextManufacturedData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
         }
         return result;
      }
   #endregion Public Methods

      #region Internal Methods
      void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
      {
         // Only the first UndoProperty of the operation is used. Its id selects the field, and its
         // value is the child recorded by RollbackManager.Set in a setter.
         UndoProperty undoProperty = operation[0];
         PropertyId propertyId = undoProperty.Id;

         // This holds the child that was current before the setter ran. It may be null if the slot
         // was empty.
         var orgValue = undoProperty.Value;
         switch (propertyId)
         {
            case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNextManufacturedProdScheduleData + "] Orig Value = [" + orgValue + "].", "Undo");
               // The child being replaced is detached from the sub-object cache unless it is the
               // same instance being restored. For example, after A was replaced by B, undo
               // detaches B, restores A, and reparents A.
               if (_fieldNextManufacturedProdScheduleData != null && !ReferenceEquals(_fieldNextManufacturedProdScheduleData,(NextManufacturedProductionScheduleData) orgValue))
               {
                  _fieldNextManufacturedProdScheduleData.RemoveFromSubObjectCacheAndSetParentNull();
               }
               var value = _fieldNextManufacturedProdScheduleData;
               // The field is restored directly, without any server call. The server's copy is not
               // changed by this method.
               _fieldNextManufacturedProdScheduleData = (NextManufacturedProductionScheduleData) orgValue;
               if (_fieldNextManufacturedProdScheduleData != null)
               {
                  // The restored child gets the same parent wiring and cache registration that the
                  // setter gives a newly assigned child.
                  _fieldNextManufacturedProdScheduleData.SetParent(this, false, true);
                  _fieldNextManufacturedProdScheduleData.AddToServerObjectSubObjectCache(this);
               }
               orgValue = value;
               break;
            case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNextManufacturedProdScheduleData2 + "] Orig Value = [" + orgValue + "].", "Undo");
               // The same detach, restore and reattach sequence for the second-lane field.
               if (_fieldNextManufacturedProdScheduleData2 != null && !ReferenceEquals(_fieldNextManufacturedProdScheduleData2,(NextManufacturedProductionScheduleData) orgValue))
               {
                  _fieldNextManufacturedProdScheduleData2.RemoveFromSubObjectCacheAndSetParentNull();
               }
               var fieldNextManufacturedProdScheduleData2 = _fieldNextManufacturedProdScheduleData2;
               _fieldNextManufacturedProdScheduleData2 = (NextManufacturedProductionScheduleData) orgValue;
               if (_fieldNextManufacturedProdScheduleData2 != null)
               {
                  _fieldNextManufacturedProdScheduleData2.SetParent(this, false, true);
                  _fieldNextManufacturedProdScheduleData2.AddToServerObjectSubObjectCache(this);
               }
               orgValue = fieldNextManufacturedProdScheduleData2;
               break;
            case PropertyId.NextManufacturedData_NextManufacturedJobData:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNextManufacturedJobData + "] Orig Value = [" + orgValue + "].", "Undo");
               // The same detach, restore and reattach sequence for the job field.
               if (_fieldNextManufacturedJobData != null && !ReferenceEquals(_fieldNextManufacturedJobData,(NextManufacturedJobData) orgValue))
               {
                  _fieldNextManufacturedJobData.RemoveFromSubObjectCacheAndSetParentNull();
               }
               var fieldNextManufacturedJobData = _fieldNextManufacturedJobData;
               _fieldNextManufacturedJobData = (NextManufacturedJobData) orgValue;
               if (_fieldNextManufacturedJobData != null)
               {
                  _fieldNextManufacturedJobData.SetParent(this, false, true);
                  _fieldNextManufacturedJobData.AddToServerObjectSubObjectCache(this);
               }
               orgValue = fieldNextManufacturedJobData;
               break;
            default:
               // Property ids not handled by this class are passed, together with their recorded
               // value, to the OnCustomUndo hook.
               orgValue = OnCustomUndo(propertyId, orgValue);
               break;
         }
      }

      /// <summary>
      /// Find an Object in this object based on a specified object id.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         // A widening cast forwards the call to the long overload.
         return InternalFindObject((long)nOid);
      }
      /// <summary>
      /// Find an Object in this object based on a specified object id.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject InternalFindObject(long nOid)
      {
         IObject result;
         try
         {
            // The search order is this object, then each child in field order: first the child's
            // own OID, then its subtree through InternalFindObject. The first match wins. For
            // example, if OID 77 is inside the first-lane subtree, it is returned before the
            // second lane is checked.
            if (OID_Long == nOid)
            {
               result = this;
            }
            else
            {
               IObject obj = null;
               if (_fieldNextManufacturedProdScheduleData != null)
               {
                  if (_fieldNextManufacturedProdScheduleData.OID_Long == nOid)
                  {
                     result = _fieldNextManufacturedProdScheduleData;
                     return result;
                  }
                  // The cast to InternalIObject gives access to the child's internal search. The
                  // child's result is returned only when it is not null.
                  obj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalFindObject(nOid);
                  if (obj != null)
                  {
                     result = obj;
                     return result;
                  }
               }
               if (_fieldNextManufacturedProdScheduleData2 != null)
               {
                  if (_fieldNextManufacturedProdScheduleData2.OID_Long == nOid)
                  {
                     result = _fieldNextManufacturedProdScheduleData2;
                     return result;
                  }
                  obj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalFindObject(nOid);
                  if (obj != null)
                  {
                     result = obj;
                     return result;
                  }
               }
               if (_fieldNextManufacturedJobData != null)
               {
                  if (_fieldNextManufacturedJobData.OID_Long == nOid)
                  {
                     result = _fieldNextManufacturedJobData;
                     return result;
                  }
                  obj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalFindObject(nOid);
                  if (obj != null)
                  {
                     result = obj;
                     return result;
                  }
               }
               // Reached only if neither this object nor any child subtree matched. A null from
               // the hook means not found.
               obj = OnInternalFindObject(nOid);
               result = obj;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         return result;
      }
      /// <summary>
      /// Find object in this object based on a specifed object id.  The search is a recursive search that includes all sub objects and aggregates.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         // A widening cast forwards the call to the long overload.
         return InternalFindObjectDeep((long)nOid);
      }
      /// <summary>
      /// Find object in this object based on a specifed object id.  The search is a recursive search that includes all sub objects and aggregates.
      /// </summary>
      /// <param name="nOid">Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            IObject found = null;
            // The deep search uses the same order as InternalFindObject, but descends through each
            // child's InternalFindObjectDeep.
            if (OID_Long == nOid)
            {
               return this;
            }
            if (_fieldNextManufacturedProdScheduleData != null)
            {
               if (_fieldNextManufacturedProdScheduleData.OID_Long == nOid)
               {
                  return _fieldNextManufacturedProdScheduleData;
               }
               found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalFindObjectDeep(nOid);
               if (found != null)  //internal find not found result null
               {
                  return found;
               }
            }
            if (_fieldNextManufacturedProdScheduleData2 != null)
            {
               if (_fieldNextManufacturedProdScheduleData2.OID_Long == nOid)
               {
                  return _fieldNextManufacturedProdScheduleData2;
               }
               found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalFindObjectDeep(nOid);
               if (found != null)  //internal find not found result null
               {
                  return found;
               }
            }
            if (_fieldNextManufacturedJobData != null)
            {
               if (_fieldNextManufacturedJobData.OID_Long == nOid)
               {
                  return _fieldNextManufacturedJobData;
               }
               found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalFindObjectDeep(nOid);
               if (found != null)  //internal find not found result null
               {
                  return found;
               }
            }
            // The hook is consulted last. Its result, including null, is returned unchanged.
            found = OnInternalFindObjectDeep(nOid);
            return found;
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      /// <summary>
      /// Find a server object in this or a sub object based on a specified object id.
      /// </summary>
      /// <param name="nServerObjectId">Server Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long)nServerObjectId);
      }
      /// <summary>
      /// Find a server object in this or a sub object based on a specified object id.
      /// </summary>
      /// <param name="nServerObjectId">Server Object Id.</param>
      /// <returns>
      /// An <see cref="IObject"/>.
      /// </returns>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            IObject foundObj = null;
            // This search neither compares this object's OID nor the children's OIDs. It only asks
            // each child subtree in field order and then the hook, returning the first non-null
            // result.
            if (_fieldNextManufacturedProdScheduleData != null)
            {
               foundObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalFindServerObject(nServerObjectId);
               if (foundObj != null)
               {
                  return foundObj;
               }
            }
            if (_fieldNextManufacturedProdScheduleData2 != null)
            {
               foundObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalFindServerObject(nServerObjectId);
               if (foundObj != null)
               {
                  return foundObj;
               }
            }
            if (_fieldNextManufacturedJobData != null)
            {
               foundObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalFindServerObject(nServerObjectId);
               if (foundObj != null)
               {
                  return foundObj;
               }
            }
            foundObj = OnInternalFindServerObject(nServerObjectId);
            return foundObj;
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      /// <summary>Gets a dictionary list of static server children.  If the bOnlyIncludeLoaded flag is not set to a true value or only 
      /// includes loaded objects.  This call will also asynchronously load missing children.</summary>
      /// <param name="bOnlyIncludeLoaded">When true only send back objects that are loaded</param>
      /// <param name="nHierarchyLevel">Initial value should be zero (0) for the parameter.  It is incremented by this function for each hierarchy level it recursivly searches.  Can be usefull for debugging.</param>
      /// <param name="dictServerObjects">The input-output dictionary of server objects.</param>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // The level is raised once before visiting the children, so all three receive the same
            // value. A call with 0 passes 1 to each child and to the hook. Children that are
            // resource objects are skipped.
            nHierarchyLevel++;
            if (_fieldNextManufacturedProdScheduleData != null && !_fieldNextManufacturedProdScheduleData.IsResourceObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldNextManufacturedProdScheduleData2 != null && !_fieldNextManufacturedProdScheduleData2.IsResourceObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldNextManufacturedJobData != null && !_fieldNextManufacturedJobData.IsResourceObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      /// <summary>Gets a list of sub objects of current object.</summary>
      /// <param name="childObjects">The output list of child objects.</param>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // This object is added before its children, so the list comes out in pre-order.
            // Children that are resource objects or named objects are not walked.
            childObjects.Add(this);

            if (_fieldNextManufacturedProdScheduleData != null && !_fieldNextManufacturedProdScheduleData.IsResourceObject && !_fieldNextManufacturedProdScheduleData.IsNamedObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldNextManufacturedProdScheduleData2 != null && !_fieldNextManufacturedProdScheduleData2.IsResourceObject && !_fieldNextManufacturedProdScheduleData2.IsNamedObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldNextManufacturedJobData != null && !_fieldNextManufacturedJobData.IsResourceObject && !_fieldNextManufacturedJobData.IsNamedObject)
            {
               ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalGetChildSubObjects(childObjects);
            }
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      /// <summary>
      /// Determines if the specified object id is referenced under this object.
      /// </summary>
      /// <param name="nOid">The object id in question.</param>
      /// <returns>
      /// True if the object id is referenced otherwise false.
      /// </returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long)nOid);
      }
      /// <summary>
      /// Determines if the specified object id is referenced under this object.
      /// </summary>
      /// <param name="nOid">The object id in question.</param>
      /// <returns>
      /// True if the object id is referenced otherwise false.
      /// </returns>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // True as soon as this object, a child's own OID, or anything in a child's subtree
            // matches, checked in field order. Otherwise the hook decides.
            if (OID_Long == nOid)
            {
               return true;
            }
            if (_fieldNextManufacturedProdScheduleData != null)
            {
               if (_fieldNextManufacturedProdScheduleData.OID_Long == nOid)
               {
                  return true;
               }
               if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            if (_fieldNextManufacturedProdScheduleData2 != null)
            {
               if (_fieldNextManufacturedProdScheduleData2.OID_Long == nOid)
               {
                  return true;
               }
               if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedProdScheduleData2).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            if (_fieldNextManufacturedJobData != null)
            {
               if (_fieldNextManufacturedJobData.OID_Long == nOid)
               {
                  return true;
               }
               if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldNextManufacturedJobData).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("NextManufacturedData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      #endregion Internal Methods

      #region Service Side
      /// <summary>
      /// A channel is requested from SessionManager on every call, keyed by the interface name and
      /// this proxy's session, so objects in different sessions reach different adapters.
      /// </summary>
      private INextManufacturedData GetChannel()
      {
         return SessionManager.GetChannel<INextManufacturedData>("INextManufacturedData", SessionInstance);
      }

      /// <summary>
      /// The IProxy interface exposes the same session-specific channel that this proxy's own
      /// remote calls use.
      /// </summary>
      object IProxy.GetProxy()
      {
         return GetChannel();
      }
      #endregion Service Side

   }


   #endregion Model
}
