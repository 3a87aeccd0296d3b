/*
 * Client-side proxy for a placement range limit. It keeps local copies of a leading and a trailing
 * edge offset, and it forwards creation, reload, property writes and computed-value reads to a
 * remote channel that it fetches from SessionManager on every call. Each remote operation runs the
 * same bounded loop: if the session is marked dead and not initializing, ReliableChannelHelper
 * checks the service; otherwise the channel is called, communication and socket failures go back
 * to the helper, and any other exception is logged and rethrown. Writes to the two stored offsets
 * run inside a TransactionScope and record the old value with RollbackManager, so IUndo.Undo can
 * swap it back. LoadData, server update notifications and Undo all write the same two fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [Serializable]
    public sealed partial class PlacementRangeLimit : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the server's leading edge offset. LoadData, the LeadingEdgeOffset setter
        /// after a successful remote call, update notifications and Undo write it. The getter
        /// returns it without a round trip.
        /// </summary>
        private double _fieldLeadingEdgeOffset = 0;
        /// <summary>
        /// Local copy of the trailing edge offset, kept in the same way as the leading one.
        /// </summary>
        private double _fieldTrailingEdgeOffset = 0;
        /// <summary>
        /// This overload does not pass a Session to the base constructor, so SessionInstance is
        /// whatever the parameterless base constructor provides.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
   public PlacementRangeLimit(Nullable<double> dLeadingEdgeOffset, Nullable<double> dTrailingEdgeOffset)
   {
      // The start message is built only when debug logging is on; the error log further down is
      // written whatever the level.
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)"); }
      // The scope is committed only after the loop ends normally. When the final catch rethrows,
      // the using block disposes the scope without reaching Commit.
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
         // The helpers receive retryCounter by ref, so they decide how fast the loop reaches
         // MaxNumberOfRetryAttempts. If no attempt succeeds before the limit, the loop ends
         // without LoadData having run.
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               // The remote call is tried when the service is believed alive, or while the session
               // is still initializing even if it is not marked alive. Otherwise this pass is
               // spent only on the liveness check.
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  // This is the contract data type of the same name, not this proxy class, so the
                  // fully qualified name is needed.
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit();
                  // A null argument leaves the property at whatever the contract type's
                  // constructor gives it, so the server receives only values the caller actually
                  // supplied.
                  if(dLeadingEdgeOffset.HasValue)
                  {
                     initialData.LeadingEdgeOffset = dLeadingEdgeOffset.Value;
                  }

                  if(dTrailingEdgeOffset.HasValue)
                  {
                     initialData.TrailingEdgeOffset = dTrailingEdgeOffset.Value;
                  }

                  // The server creates the object from the initial data and returns the stored
                  // state. LoadData then takes the OID and both offsets from that reply rather
                  // than from the arguments.
                  LoadData(GetChannel().CreateWithInitialData(initialData));
                  // A successful call marks the service alive again, so later operations skip
                  // ForceCheckAlive.
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               // Communication and socket failures do not leave the loop. The helper gets the
               // counter and the session, and the next pass either retries or checks liveness,
               // depending on IsServiceAlive.
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               // Any exception other than the two transport kinds is treated as final: it is
               // logged with the constructor's signature and rethrown, so the scope is not
               // committed.
               Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         scope.Commit();
      }

   }

   /// <summary>
   /// Same creation flow as the obsolete overload, but bound to an explicit session through the
   /// base constructor, so SessionInstance, the channel and the caches all come from that session.
   /// </summary>
   public PlacementRangeLimit(Nullable<double> dLeadingEdgeOffset, Nullable<double> dTrailingEdgeOffset, Session session)
      :base(session)
   {
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)"); }
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               // Same liveness gate as the other remote operations: call the server when it is
               // alive or when the session is initializing, otherwise check it.
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit();
                  if(dLeadingEdgeOffset.HasValue)
                  {
                     initialData.LeadingEdgeOffset = dLeadingEdgeOffset.Value;
                  }

                  if(dTrailingEdgeOffset.HasValue)
                  {
                     initialData.TrailingEdgeOffset = dTrailingEdgeOffset.Value;
                  }

                  // The returned server state, not the arguments, fills the local fields and the
                  // OID.
                  LoadData(GetChannel().CreateWithInitialData(initialData));
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         scope.Commit();
      }

   }


      ////////////////////
      // Deserialization Callback
      ////////////////////
   void IDeserializationCallback.OnDeserialization(Object sender)
   {
      // Deserialized objects are bound to the session that Session exposes for deserialization,
      // not to one passed in by a caller.
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects go into the static non-server cache, keyed by OID. The _session
      // check skips registration when no session could be set.
      if (_session != null && IsResourceObject)
      {
         _session.ObjectCache.AddStaticNonServer(OID, this);
      }
      SetParentsAfterDeserialization();
   }

   ////////////////////
   // Constructors
   ////////////////////
   [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
   public PlacementRangeLimit()
   {
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit()"); }
      int retryCounter = 0;
      while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
         try
         {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
            }
            else
            {
                 // Create() takes no initial values, so the offsets come entirely from the
                 // server's reply through LoadData.
                 LoadData(GetChannel().Create());
               SessionInstance.IsServiceAlive = true;
               break;
            }
         }
         catch (CommunicationException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (SocketException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (Exception e)
         {
            Logger.DoLog("PlacementRangeLimit(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
   }

   /// <summary>
   /// Session-bound form of the parameterless creation. It has the same retry loop and no
   /// transaction scope.
   /// </summary>
   public PlacementRangeLimit(Session session)
      :base(session)
   {
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit()"); }
      int retryCounter = 0;
      while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
         try
         {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
            }
            else
            {
                 LoadData(GetChannel().Create());
               SessionInstance.IsServiceAlive = true;
               break;
            }
         }
         catch (CommunicationException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (SocketException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (Exception e)
         {
            Logger.DoLog("PlacementRangeLimit(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
   }


   /// <summary>
   /// Wraps data already fetched as a child of parent, without any server call. The order matters:
   /// parent first, then data, so the OID is set before the object is added to the parent's
   /// sub-object cache.
   /// </summary>
   internal PlacementRangeLimit(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit data, IObject parent, Session session)
      :base(session)
   {
      // This overload passes true as the second SetParent flag, where the overload taking an
      // AssociationId passes false and also stores the aid.
      SetParent(parent, true, true);
      LoadData(data);
            AddToServerObjectSubObjectCache(parent);
   }

   /// <summary>
   /// Same as the previous overload, but it also keeps the association id that OnUpdatedAssociation
   /// later sends to the server.
   /// </summary>
   internal PlacementRangeLimit(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit data, IObject parent, AssociationId aid, Session session)
      :base(session)
   {
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
   }

   /// <summary>
   /// Builds the proxy from a server create notification rather than from a data object. The
   /// offsets stay at 0 unless the notification carries an update payload.
   /// </summary>
   internal PlacementRangeLimit(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      : base (session, notificationCreate)
   {
      SetParent(parent, false, true);
      // The object type is set here because LoadData, which would normally set it, is not called
      // on this path.
      UpdateObjectType(ObjectType.PlacementRangeLimit);
      if (notificationCreate.NotificationUpdate != null)
      {
         // Any update packets bundled with the create are applied now, through the same switch
         // used for later updates, so the fields get their first values.
         ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // The object counts as loaded once the notification has been applied, even without a full
      // data transfer.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
   }

   /// <summary>
   /// Creates a placeholder bound to an association, with no data. Both offsets stay 0 and IsLoaded
   /// is set true at once, so a later LoadData call will not return early unless the object is a
   /// resource object.
   /// </summary>
   internal PlacementRangeLimit(IObject parent, AssociationId aid, Session session)
      : base (session)
   {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.PlacementRangeLimit);
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
   }

   ////////////////////
   // LoadDataFromBase
   ////////////////////
   internal sealed override void LoadDataFromBase(ObjectBase data)
   {

      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit;
      if (objectData != null)
      {
         LoadData(objectData);
      }

   }
   ////////////////////
   // LoadData
   ////////////////////
   internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit data)
   {
      lock (LockObject)
      {
         // A resource object that is already loaded is never overwritten, so later Reload calls
         // leave its fields unchanged. Other objects reload every time.
         if (IsLoaded)
         {
            if( IsResourceObject )
               return;
         }
         Logger.DoLog("Loading PlacementRangeLimit with OID: {0}", data.OID);
         // IsLoaded is false for the length of the load and set true again only at the end, after
         // the completion hook.
         IsLoaded = false;

         // Negative OIDs are ids the server has since replaced. If MapOids maps -5 to 1234,
         // data.OID is rewritten to 1234 before use; a negative id with no entry is kept as it is.
         if (data.OID < 0)
         {
            if (SessionInstance.MapOids.ContainsKey(data.OID))
            {
               data.OID = SessionInstance.MapOids[data.OID];
            }
         }
         // The final OID is set before base loading and before the cache calls below, because both
         // caches are keyed by OID.
         SetOid(data.OID);
         base.LoadData(data);

         // Every loaded object is added to the newly created non-server cache. Resource objects
         // are also added to the static cache below.
         SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

         _fieldLeadingEdgeOffset = data.LeadingEdgeOffset;
         _fieldTrailingEdgeOffset = data.TrailingEdgeOffset;
         if (IsResourceObject)
         {
            SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
         }
         // The object type is set after the fields so that OnLoadDataComplete sees a fully
         // populated object.
         UpdateObjectType(ObjectType.PlacementRangeLimit);

         OnLoadDataComplete(data);
         IsLoaded = true;
      }
   }
    ////////////////////
   // Reload
   ////////////////////
   public sealed override void Reload()
   {
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit.Reload()"); }
      int retryCounter = 0;
      while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
         try
         {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
            }
            else
            {
               // All three ids are sent because this is a sub-object that the server locates
               // through its owning server object and parent.
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit data = GetChannel().Reload (OID, ParentId, ServerObjectId);
               LoadData(data);
               SessionInstance.IsServiceAlive = true;
               break;
            }
         }
         catch (CommunicationException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (SocketException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (Exception e)
         {
            Logger.DoLog("PlacementRangeLimit.Reload(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
   }

      ////////////
      // Properties
      ////////////
      /// <summary>The offset of the leading edge relative to the station origin</summary>
      [DefaultValue(0)]
      [Documentation("The offset of the leading edge relative to the station origin")]
      [Model(true)][PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double LeadingEdgeOffset
   {

      get
      {
         return _fieldLeadingEdgeOffset;
      }
      set
      {
         // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN over a stored NaN
         // is also skipped.
         if( _fieldLeadingEdgeOffset.Equals(value) )
            return;
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  }
                  else
                  {
                     // The server is updated first. The rollback entry and the local field change
                     // only after it succeeds, so a failed call leaves both untouched.
                     GetChannel().set_LeadingEdgeOffset(OID, ParentId, ServerObjectId, value);
                     // The old value is recorded with its PropertyId so that IUndo.Undo can later
                     // swap it back into _fieldLeadingEdgeOffset.
                     RollbackManager.Set(_fieldLeadingEdgeOffset, PropertyId.PlacementRangeLimit_LeadingEdgeOffset, this);
                     _fieldLeadingEdgeOffset = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (CommunicationException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (SocketException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffset: Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }

            // Commits the scope around the server write and the rollback entry. The scope is not
            // committed if a non-transport exception escapes.
            scope.Commit();
         }
      }
   }

      /// <summary>The offset of the trailing edge relative to the station origin</summary>
      [DefaultValue(0)]
      [Documentation("The offset of the trailing edge relative to the station origin")]
      [Model(true)][PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double TrailingEdgeOffset
   {

      get
      {
         return _fieldTrailingEdgeOffset;
      }
      set
      {
         // Same equality short-circuit as LeadingEdgeOffset, with the same NaN behaviour of
         // double.Equals.
         if( _fieldTrailingEdgeOffset.Equals(value) )
            return;
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  }
                  else
                  {
                     // Server first, then the rollback entry with the old value, then the local
                     // field, so that a failure leaves the proxy unchanged.
                     GetChannel().set_TrailingEdgeOffset(OID, ParentId, ServerObjectId, value);
                     RollbackManager.Set(_fieldTrailingEdgeOffset, PropertyId.PlacementRangeLimit_TrailingEdgeOffset, this);
                     _fieldTrailingEdgeOffset = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (CommunicationException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (SocketException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffset: Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }

            scope.Commit();
         }
      }
   }

      /// <summary>
      /// A derived value held only on the server: each read is a round trip and nothing is cached
      /// locally.
      /// </summary>
      [Documentation("The offset of the leading edge relative to the placement origin")]
      [Model(false)]
      public double LeadingEdgeOffsetPlacementOrigin
   {

      get
      {
         // Stays 0 if the loop runs out of attempts without a successful call, so 0 is returned in
         // that case.
         double returnValue = 0;
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  returnValue = GetChannel().get_LeadingEdgeOffsetPlacementOrigin(OID, ParentId, ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         return returnValue;
      }

      set
      {
         // The setter has no equality check and writes no rollback entry, and it does not touch
         // either local field. It only sends the value to the server inside a transaction scope.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  }
                  else
                  {
                     GetChannel().set_LeadingEdgeOffsetPlacementOrigin(OID, ParentId, ServerObjectId, value);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (CommunicationException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (SocketException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }

            scope.Commit();
         }
      }
   }

      /// <summary>
      /// Trailing counterpart of LeadingEdgeOffsetPlacementOrigin. It is likewise read from and
      /// written to the server on every access, with no local copy.
      /// </summary>
      [Documentation("The offset of the trailing edge relative to the placement origin")]
      [Model(false)]
      public double TrailingEdgeOffsetPlacementOrigin
   {

      get
      {
         // Returned as 0 when every attempt fails without an exception escaping.
         double returnValue = 0;
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  returnValue = GetChannel().get_TrailingEdgeOffsetPlacementOrigin(OID, ParentId, ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         return returnValue;
      }

      set
      {
         // Like the leading setter: no short-circuit, no rollback record and no local field
         // update.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  }
                  else
                  {
                     GetChannel().set_TrailingEdgeOffsetPlacementOrigin(OID, ParentId, ServerObjectId, value);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (CommunicationException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (SocketException e)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }

            scope.Commit();
         }
      }
   }

      /// <summary>
      /// Read-only list fetched from the server on each access. The ArrayList is untyped, so the
      /// caller must cast its elements.
      /// </summary>
      [Model(false)]
      public ArrayList LeadingEdgeSuggestions
   {

      get
      {
         // Null is returned if no attempt succeeds before the retry limit.
         ArrayList returnValue = null;
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  returnValue = GetChannel().get_LeadingEdgeSuggestions(OID, ParentId, ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList LeadingEdgeSuggestions: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         return returnValue;
      }
   }

      /// <summary>
      /// Trailing counterpart of LeadingEdgeSuggestions, fetched fresh from the server on each
      /// read.
      /// </summary>
      [Model(false)]
      public ArrayList TrailingEdgeSuggestions
   {

      get
      {
         // Null is returned when the retry limit is reached without a successful call.
         ArrayList returnValue = null;
         int retryCounter = 0;
         while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
               }
               else
               {
                  returnValue = GetChannel().get_TrailingEdgeSuggestions(OID, ParentId, ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (SocketException e)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList TrailingEdgeSuggestions: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

         return returnValue;
      }
   }


   ////////////////////
   // OnUpdatedAssociation
   ////////////////////
   protected sealed override void OnUpdatedAssociation()
   {
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit.OnUpdatedAssociation()"); }
      int retryCounter = 0;
      while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
         try
         {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
            }
            else
            {
               GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
               SessionInstance.IsServiceAlive = true;
               break;
            }
         }
         catch (CommunicationException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (SocketException e)
         {
            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
         }
         catch (Exception e)
         {
            Logger.DoLog("PlacementRangeLimit.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
   }
   /// <summary>
   /// The channel is looked up from SessionManager on every call under the contract name, never
   /// held in a field, so each call uses whatever channel the session currently holds.
   /// </summary>
   private IPlacementRangeLimit GetChannel()
   {
      return SessionManager.GetChannel<IPlacementRangeLimit>("IPlacementRangeLimit", SessionInstance);
   }
   /// <summary>
   /// Gives IProxy callers the same per-session channel that the remote operations in this class
   /// use.
   /// </summary>
   object IProxy.GetProxy()
   {
      return GetChannel();
   }
   ////////////////////
   // ProcessCreateNotification
   ////////////////////
   internal sealed override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
   {

      AssociationId aid = (AssociationId)notificationCreate.AID_Int;

      OnCustomProcessCreateNotification(notificationCreate);
   }
   /////////////////////////////
   // ProcessDeleteSubObjectNotification
   /////////////////////////////
   internal sealed override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
   {
      // This class decides nothing itself: the custom hook's result is returned as is.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
   }
    
   ////////////////////
   // ProcessUpdateNotification
   ////////////////////
   internal sealed override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
   {

      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
      int version = packet.Version;
         // The two stored offsets are updated through ref into their fields, together with the
         // packet version. Any other property id, including the computed ones, goes to the custom
         // hook.
         switch ((PropertyId)packet.PropertyId_Int)
         {
               case PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
                  // The unboxing cast needs NewValue to be a boxed double exactly. A boxed int or
                  // float would throw InvalidCastException.
                  SetVersionAndUpdate(PropertyId.PlacementRangeLimit_LeadingEdgeOffset, version, ref _fieldLeadingEdgeOffset, (double)packet.NewValue);
                  break;
               case PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
                  SetVersionAndUpdate(PropertyId.PlacementRangeLimit_TrailingEdgeOffset, version, ref _fieldTrailingEdgeOffset, (double)packet.NewValue);
                  break;
            default:
               OnCustomProcessUpdateNotification (packet);
               break;
         }
      }
   }       
   ////////////////////
   // FindObject
   ////////////////////
   public sealed override IObject FindObject(int nOid)
   {
      IObject objFound = null;
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObject({0})",nOid, OID); }
      try
      {
         objFound = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.FindObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         // The result message is written without the IsDebugEnabled check that guards the start
         // message.
         if( objFound != null )
         {
            Logger.DoLog("PlacementRangeLimit[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
         }
         else
         {
            Logger.DoLog("PlacementRangeLimit[{1}].FindObject({0}) did not find Object", nOid, OID);
         }
      }

      return objFound;
   }
   ////////////////////
   // FindObjectDeep
   ////////////////////
   public sealed override IObject FindObjectDeep(int nOid)
   {
      IObject objFound = null;
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObjectDeep({0})",nOid, OID); }
      try
      {
         objFound = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         if( objFound != null )
         {
            Logger.DoLog("PlacementRangeLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
         }
         else
         {
            Logger.DoLog("PlacementRangeLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
         }
      }

      return objFound;
   }
   public sealed override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
   {
      // The null check runs before any logging, because the finally block reads
      // dictServerObjects.Count.
      if (dictServerObjects == null)
          throw new ArgumentNullException("dictServerObjects");

      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }
      try
      {
         InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         // The count logged here includes every entry in the dictionary, including any the caller
         // had already added before this call.
         Logger.DoLog("PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
   }

   public sealed override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
   {
      // Rejects a null list up front, because InternalGetChildSubObjects adds to it directly.
      if (childObjects == null)
          throw new ArgumentNullException("childObjects");

      try
      {
         InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }

   /// <summary>
   /// Logging wrapper that searches by server object id. Unlike FindObject, it never matches this
   /// object itself.
   /// </summary>
   public sealed override IObject FindServerObject(int nServerObjectId)
   {
      IObject objFound = null;
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindServerObject({0})",nServerObjectId, OID); }
      try
      {
         objFound = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         if( objFound != null )
         {
            Logger.DoLog("PlacementRangeLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID);
         }
         else
         {
            Logger.DoLog("PlacementRangeLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
         }
      }

      return objFound;
   }
   /// <summary>
   /// Logging wrapper around InternalIsReferencedInHierarchy. The boolean result is logged in
   /// finally, and false is logged if an exception escapes.
   /// </summary>
   public sealed override bool IsReferencedInHierarchy(int nOid)
   {
      bool isReferenced = false;
      if( Logger.IsDebugEnabled ) { Logger.DoLog("Starting PlacementRangeLimit[{1}]:IsReferencedInHierarchy({0})",nOid, OID); }
      try
      {
         isReferenced = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         Logger.DoLog("PlacementRangeLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
      }

      return isReferenced;
   }

   /// <summary>
   /// Only the first property in the operation is handled. The local field is restored to the
   /// stored value without any server call.
   /// </summary>
   void IUndo.Undo(UndoOperation operation)
   {
      UndoProperty change = operation[0];
      PropertyId prop = change.Id;
      object value = change.Value;

      switch (prop)
      {
         case PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
            // Logs the current value alongside the value being restored, under the "Undo"
            // category.
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldLeadingEdgeOffset + "] Orig Value = [" + value + "].", "Undo");
            
            { object tmp = _fieldLeadingEdgeOffset; _fieldLeadingEdgeOffset = (double)value; value = tmp; }
            break;
         case PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldTrailingEdgeOffset + "] Orig Value = [" + value + "].", "Undo");
            
            { object tmp = _fieldTrailingEdgeOffset; _fieldTrailingEdgeOffset = (double)value; value = tmp; }
            break;
         default:
            // Property ids this class does not store, or that it leaves to custom code, are handed
            // to OnCustomUndo.
            value = OnCustomUndo(prop, value);
            break;
      }
   }

   ////////////////////
   // InternalFindObject
   ////////////////////
   public sealed override IObject InternalFindObject(int nOid)
   {
      try
      {
         if (OID == nOid)
         {
            return this;
         }

         IObject objFound = null;

         objFound = OnInternalFindObject(nOid);

         return objFound;
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   ////////////////////
   // InternalFindObjectDeep
   ////////////////////
   public sealed override IObject InternalFindObjectDeep(int nOid)
   {
      try
      {
         IObject objFound = null;

         if (OID == nOid)
         {
            return this;
         }

         objFound = OnInternalFindObjectDeep(nOid);
         return objFound;
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   /// <summary>
   /// There is no self match here; the lookup by server object id depends entirely on the hook.
   /// </summary>
   public sealed override IObject InternalFindServerObject(int nServerObjectId)
   {
      try
      {
         IObject objFound = null;

         objFound = OnInternalFindServerObject(nServerObjectId);

         return objFound;
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   public sealed override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,Dictionary<ServerObjectBase, int> dictServerObjects)
   {
      try
      {
         // The level is raised by one before the hook runs, so a call made at level 0 lets the
         // hook see 1. Because the int is passed by value, the caller's level does not change.
         nHierarchyLevel++;
         OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   public sealed override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
   {
      try
      {
         // This object is added before its descendants, so the list comes out in parent-first
         // order.
         childObjects.Add(this);

         OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }

   public sealed override bool InternalIsReferencedInHierarchy(int nOid)
   {
      try
      {
         // This object counts as referenced when its own OID matches. Otherwise the hook decides.
         if (OID == nOid)
         {
            return true;
         }
         return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("PlacementRangeLimit.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   }
}
