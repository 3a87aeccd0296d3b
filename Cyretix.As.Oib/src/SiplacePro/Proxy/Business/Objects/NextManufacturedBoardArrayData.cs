/*
 * Client-side proxy for one remote business object holding a board display path and a produced
 * board side, plus a board type that is only ever read from or written to the server. Constructors
 * either ask the service to create the object, with or without starting values, or build it from
 * data, an association id or a create notification handed in by a parent. LoadData copies the
 * returned data contract into the local fields and registers the object in the session's object
 * cache. Setters, Reload, TypeOfBoard and OnUpdatedAssociation share one pattern: under the
 * object's lock they retry a channel call while communication or socket errors occur, and setters
 * also record the old value with RollbackManager inside a TransactionScope so Undo can swap it
 * back. Server update notifications write the cached fields by property id, and the object-search
 * methods check this object's own OID before delegating to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;








namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// Serializable together with IDeserializationCallback, so after deserialization the object is
   /// rebound to a placeholder session and re-registered (see OnDeserialization). IUndo lets the
   /// rollback records made by the setters be reverted through Undo.
   /// </summary>
   [Serializable]
   public sealed class NextManufacturedBoardArrayData: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
   {
      #region Notifications

      #endregion

      #region Private fields. Each of these fields corresponds directly to one field that exists on the server object.

      /// <summary>
      /// Local copy of the path, returned by the getter without a server call. It starts as "" to
      /// match the DefaultValue attribute on BoardDisplayPath. LoadData, update notifications and
      /// Undo all overwrite it directly.
      /// </summary>
      private string        _fieldBoardDisplayPath        = "";
      /// <summary>
      /// Local copy of the produced side, starting at Top to match the DefaultValue on
      /// BoardSideProduced. LoadData fills it from an int by an enum cast, which C# does not
      /// range-check, so an int outside the defined members is stored as it is.
      /// </summary>
      private Types.BoardSide _fieldBoardSideProduced       = Types.BoardSide.Top;

      #endregion

      #region Constructors

      #pragma warning disable 618, 612
      /// <summary>
      /// Asks the server to create the object, optionally with starting values. It runs step for
      /// step like the overload that takes a Session, except that no session is passed to the base
      /// constructor, so SessionInstance is whatever the base's parameterless constructor provides.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedBoardArrayData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedBoardArrayData(
            string                     strBoardDisplayPath,
            Types.BoardSide?      objBoardSideProduced)
      {
         // The start message is written only at debug level, while the error log in the catch
         // below is written at every level.
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData(strBoardDisplayPath,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced)");
         }

         // All of creation runs inside a TransactionScope tied to the session. Commit is reached
         // only if the loop exits without an exception; a rethrown error leaves the using block,
         // and the scope is disposed without Commit.
         using (TransactionScope _sdkScopedTransaction = new TransactionScope(SessionInstance))
         {
            // nCounter is changed only by the helper calls that receive it by ref. The loop has no
            // increment of its own, so reaching the retry limit depends on those calls.
            int nCounter = 0;  // Used for retry attempts.

            // The lock is held across the whole loop, remote call included. Any other locked
            // member of this instance waits until creation succeeds, fails or runs out of
            // attempts.
            lock (this.LockObject)
            {
                // The loop ends in one of three ways: break after success, a rethrown
                // non-communication exception, or nCounter reaching MaxNumberOfRetryAttempts. In
                // the last case it ends without throwing, and the transaction below is still
                // committed.
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead and is not initializing, no call is
                        // attempted. ForceCheckAlive receives the counter and the loop starts
                        // again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                            continue;
                        }

                        // Create data contract class.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData objInitData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData();
                        // A null path leaves the contract's BoardDisplayPath untouched instead of
                        // assigning null. Each argument is checked separately, so (null,
                        // BoardSide.Top) copies only the side.
                        if (strBoardDisplayPath != null)
                        {
                            objInitData.BoardDisplayPath = strBoardDisplayPath;
                        }
                        // The nullable enum is copied as its int value, because the contract
                        // carries the side in BoardSideProduced_Int.
                        if (objBoardSideProduced != null)
                        {
                            objInitData.BoardSideProduced_Int = (int)objBoardSideProduced;
                        }

                        // Call CreateWithInitialData on the server.
                        LoadData( this.GetChannel().CreateWithInitialData(objInitData) );
                        // Reached only after both CreateWithInitialData and LoadData have
                        // returned, so only a fully applied result marks the service alive and
                        // leaves the loop.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        // Communication failures go to the helper with the counter by ref, and the
                        // loop tries again; the exception is not rethrown here.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        // Socket errors get the same retry treatment as CommunicationException.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with this constructor's signature and
                        // rethrown by a bare throw, which keeps the original stack trace.
                        Logger.DoLog("NextManufacturedBoardArrayData(string strBoardDisplayPath,ProxyBizTypes.BoardSide? objBoardSideProduced): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            // Commit runs after the lock is released and the loop has ended.
            _sdkScopedTransaction.Commit();
         }
      }

      /// <summary>
      /// Preferred creation path. The given session goes to the base constructor, so
      /// SessionInstance, the channel lookup and the retry limit all come from that session.
      /// </summary>
      public NextManufacturedBoardArrayData(
            string                     strBoardDisplayPath,
            Types.BoardSide?      objBoardSideProduced,
            Session                  session) : base(session)
      {
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData(strBoardDisplayPath,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced)");
         }

         // Same TransactionScope, lock and retry pattern as the obsolete overload above, with
         // Commit reached under the same conditions.
         using (TransactionScope _sdkScopedTransaction = new TransactionScope(SessionInstance))
         {
            int nCounter = 0;  // Used for retry attempts.

            lock (this.LockObject)
            {
                // The limit is read from the session passed in, so different sessions can allow
                // different numbers of attempts.
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The same liveness gate as above: no server call is made while the
                        // session is marked dead and not initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                            continue;
                        }

                        // Create data contract class.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData objInitData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData();
                        // Only non-null arguments are copied, so a caller can set just one of the
                        // two starting values.
                        if (strBoardDisplayPath != null)
                        {
                            objInitData.BoardDisplayPath = strBoardDisplayPath;
                        }
                        if (objBoardSideProduced != null)
                        {
                            objInitData.BoardSideProduced_Int = (int)objBoardSideProduced;
                        }

                        // Call CreateWithInitialData on the server.
                        LoadData( this.GetChannel().CreateWithInitialData(objInitData) );
                        // The service is marked alive only after the created object has been
                        // loaded locally.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        // Retried through the helper, as in the other overload.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // The logged signature names the session parameter, which tells the two
                        // overloads apart in the log.
                        Logger.DoLog("NextManufacturedBoardArrayData(string strBoardDisplayPath,ProxyBizTypes.BoardSide? objBoardSideProduced, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            _sdkScopedTransaction.Commit();
         }
      }

     
      /// <summary>
      /// Runs after the formatter has rebuilt the object graph. It rebinds the object to the
      /// placeholder deserialization session, re-registers resource objects in that session's cache
      /// under their deserialized OID, and finally restores the parent links.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(Object sender)
      {
          // Always Initialize the _session to dummy Session deserializing so that the application cannot directly use
          // these objects after they roll out of a using block.
          SetSessionInstance(Session.InitializingSessionForDeserialization);

          // If this is a resource object, then we add this object to the ServerObjectCache after its been initialized
          // so that the newbie session can find it in the list.
          // If this is not a resource object its already added to the ServerObjectCache by the program.
          if (_session != null && this.IsResourceObject)
          {
              // The key is OID_Long as it was serialized with the object; LoadData is not run
              // again here.
              _session.ObjectCache.AddStaticNonServer(OID_Long, this);
          }

          // Parent links are restored last, after the session and the cache entry are in place.
          SetParentsAfterDeserialization();
      }


      #pragma warning restore 618, 612
      /// <summary>
      /// Obsolete creation with no starting values: the server's Create result is loaded as is.
      /// Unlike the constructors with initial data, this one opens no TransactionScope, so nothing
      /// is committed.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedBoardArrayData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedBoardArrayData()
      {
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData()");
         }

	      // Retry counter, changed only through the helpers by ref, as in the other constructors.
	      int nCounter = 0;  // Used for retry attempts.

         // The lock covers the remote Create and LoadData together.
         lock (this.LockObject)
         {
             while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
                 try
                 {
                     // Liveness gate: while the session is marked dead and not initializing, no
                     // Create is attempted.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         // The helper receives the counter, and the loop restarts without a server
                         // call.
                         ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                         continue;
                     }


                     // Create takes no arguments, so every field value comes back from the server
                     // in the contract and is copied by LoadData.
                     LoadData( this.GetChannel().Create() );
                     // Set only after LoadData has returned.
                     SessionInstance.IsServiceAlive = true;
                     break;
                 }
                 catch (CommunicationException commEx)
                 {
                     // Communication errors are retried, not rethrown.
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                     continue;
                 }
                 catch (System.Net.Sockets.SocketException socketEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                     continue;
                 }
                 catch (Exception ex)
                 {
                     // Non-communication errors end the constructor by rethrowing, so no
                     // half-built instance is returned to the caller.
                     Logger.DoLog("NextManufacturedBoardArrayData(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                 }
             }
         }
      }


      /// <summary>
      /// Same as the obsolete parameterless constructor, but bound to the given session through the
      /// base constructor, and also without a TransactionScope.
      /// </summary>
      public NextManufacturedBoardArrayData(Session session)
         : base(session)
      {
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData()");
         }

	      int nCounter = 0;  // Used for retry attempts.

         // The lock covers the remote Create and LoadData together.
         lock (this.LockObject)
         {
             while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
                 try
                 {
                     // No attempt is made while the session is marked dead and not initializing.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                         continue;
                     }


                     // Fields come entirely from the server's Create result.
                     LoadData( this.GetChannel().Create() );
                     SessionInstance.IsServiceAlive = true;
                     break;
                 }
                 catch (CommunicationException commEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                     continue;
                 }
                 catch (System.Net.Sockets.SocketException socketEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                     continue;
                 }
                 catch (Exception ex)
                 {
                     Logger.DoLog("NextManufacturedBoardArrayData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                 }
             }
         }
      }

      /// <summary>
      /// Builds the proxy from data a parent already holds, with no server call or retry loop. The
      /// parent is set first; LoadData then fills the fields and registers the OID in the session
      /// cache; only then is AddToServerObjectSubObjectCache called with the parent.
      /// </summary>
      internal NextManufacturedBoardArrayData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data,
                                              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         // Passes true for SetParent's second argument, where the association-id overloads pass
         // false.
         SetParent(parent, true, true);
         this.LoadData(data);
         this.AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Same order as the constructor above, but with false as SetParent's second argument, and
      /// the association id is stored in _aid for OnUpdatedAssociation to send later.
      /// </summary>
      internal NextManufacturedBoardArrayData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data,
                                              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         this.LoadData(data);
         // Stored after LoadData, so it is in place before the object is added to the parent's
         // sub-object cache.
         _aid = aid;
         this.AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Builds the proxy from a create notification, which also goes to the base constructor. The
      /// object type is set here because no contract passes through LoadData. If the notification
      /// carries an update, its packets fill the fields; otherwise the fields keep "" and Top.
      /// </summary>
      internal NextManufacturedBoardArrayData(Proxy.Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session, notificationCreate)
      {
         SetParent(parent, false, true);
         this.UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);


          // Update packets are applied through the same path used for later server notifications,
          // so no rollback record is made for them.
          if (notificationCreate.NotificationUpdate != null)
          {
              ProcessUpdateNotification(notificationCreate.NotificationUpdate);
          }

         // Marked loaded whether or not an update was present.
         IsLoaded = true;
         this.AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Builds a proxy for an association when no data is available. The fields stay at "" and
      /// Top, _aid is stored, and the object counts as loaded at once, without any server call.
      /// </summary>
      internal NextManufacturedBoardArrayData(Proxy.Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         this.UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);
         _aid = aid;
         IsLoaded = true;
         // Registered with the parent last, after the type, _aid and IsLoaded are set.
         this.AddToServerObjectSubObjectCache(parent);
      }

      #endregion
      
      #region Custom Code
      
     /// <summary>
     /// Entry point for a contract typed as the common base class. A contract of any other concrete
     /// type fails the as cast and is ignored without error.
     /// </summary>
     internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData dataConcrete = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData;
         if (dataConcrete != null)
         {
            // Forwards to the typed LoadData, which applies the same early return for loaded
            // resource objects.
            this.LoadData(dataConcrete);
         }
      }

      /// <summary>
      /// Central load routine used by the creating constructors, Reload and LoadDataFromBase.
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data)
      {
         // Takes the same lock as the server-calling members. C# locks are reentrant, so calls
         // made from inside their locked loops do not block.
         lock (this.LockObject)
         {
            // A resource object that is already loaded is never overwritten. Reload on such an
            // object still fetches from the server but keeps the old values.
            if( IsLoaded  && IsResourceObject)
            {
               return;
            }

            // Logs at the default level on every load, not just at debug level.
            Logger.DoLog("Loading NextManufacturedBoardArrayData with OID: {0}", data.OID_Long);

            // IsLoaded stays false while the copy runs and becomes true only at the end. If any
            // step throws, it remains false.
            IsLoaded = false;

            // Worked example: a contract arrives with OID -7 and MapOids maps -7 to 1042. The
            // contract is rewritten to 1042 before SetOid, and every cache registration below uses
            // 1042. A negative OID with no map entry is kept unchanged.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // If the OID is negative then the server object needs to be recreated. The server has
                // already sent back a map of oids to convert the negative oids to(permanent oids).
                // This way any existing server object on the client can get new oids.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID is set before base.LoadData and before the cache calls, which all key on
            // OID_Long.
            SetOid(data.OID_Long);
            base.LoadData(data);
            // Every load registers the object as newly created under its current OID; resource
            // objects also get a static entry below.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
            _fieldBoardDisplayPath              = data.BoardDisplayPath;
            // The int is cast to BoardSide without validation.
            _fieldBoardSideProduced             = (Types.BoardSide)data.BoardSideProduced_Int;

            // Resource objects are registered twice, once as newly created and once as static.
            if (this.IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Sets the same object type as the notification and association constructors.
            this.UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);

            // OnLoadDataComplete sees the contract after the fields are filled but while IsLoaded
            // is still false.
            OnLoadDataComplete(data);
            IsLoaded = true;
         }
      }

      #endregion

      #region Instrumentation

      /// <summary>
      /// Fetches a fresh contract identified by OID, parent id and server object id, and applies it
      /// through LoadData under the lock and retry loop. No TransactionScope is opened.
      /// </summary>
      public override void Reload()
      {
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData.Reload()");
         }

         // Retry counter, changed only through the helpers by ref.
         int nCounter = 0;  // Used for retry attempts.

         lock (this.LockObject)
         {
             while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
                 try
                 {
                     // No fetch is attempted while the session is marked dead and not
                     // initializing.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                         continue;
                     }

                     // The fetch and LoadData sit in the same try, so a communication exception
                     // thrown by either one makes the whole fetch run again.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData objRefillData = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                     this.LoadData( objRefillData );
                     SessionInstance.IsServiceAlive = true;
                     break;
                 }
                 catch (CommunicationException commEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                     continue;
                 }
                 catch (System.Net.Sockets.SocketException socketEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                     continue;
                 }
                 catch (Exception ex)
                 {
                     Logger.DoLog("NextManufacturedBoardArrayData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                 }
             }
         }
      }


      #region NextManufacturedBoardArrayData:BoardDisplayPath.
      /// <summary>
      /// Getter returns the local copy; the setter writes through to the server and then updates
      /// the copy.
      /// </summary>
      [Documentation("Display path of the board in the board array on the first conveyor to be produced next.")]
      [RangeValue(200)]
      [PropertyStereoType(PropertyType.Primitive)]
      [global::System.ComponentModel.DefaultValue("")]
      [Model(true)]
      public string BoardDisplayPath
      {
         get
         {
            return _fieldBoardDisplayPath;
         }
         set
         {
            // An unchanged value returns before any transaction, server call or rollback record.
            // String Equals compares by value, so an equal but distinct string also counts as
            // unchanged.
            if (_fieldBoardDisplayPath.Equals(value))
               return;

            // The scope covers the server call and the rollback record, and is committed only if
            // the loop exits without an exception.
            using (TransactionScope _sdkScopedTransaction = new TransactionScope(SessionInstance))
            { 
               int nCounter = 0;  // Used for retry attempts.

               // The lock keeps notifications, loads and Undo from writing the field between the
               // server call and the local update.
               lock (this.LockObject)
               {
                   while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                       try
                       {
                           // No server write is attempted while the session is marked dead and not
                           // initializing.
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                               ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                               continue;
                           }

                           // The server is written first, then the previous value is recorded,
                           // then the field changes. If the server call throws, neither the record
                           // nor the field is touched, so a retry repeats the whole sequence
                           // cleanly.
                           GetChannel().set_BoardDisplayPath_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                           // Records the value before the overwrite; Undo later receives it under
                           // this PropertyId and swaps it back.
                           RollbackManager.Set(_fieldBoardDisplayPath, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath, this);

                           // The local copy changes only after a successful server write.
                           _fieldBoardDisplayPath = value;

                           SessionInstance.IsServiceAlive = true;
                           break;
                       }
                       catch (CommunicationException commEx)
                       {
                           // Communication failure: the counter goes to the helper and the write
                           // is tried again.
                           ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                           continue;
                       }
                       catch (System.Net.Sockets.SocketException socketEx)
                       {
                           ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                           continue;
                       }
                       catch (Exception ex)
                       {
                           // Other failures are logged with the property name and rethrown; Commit
                           // is then skipped.
                           Logger.DoLog("NextManufacturedBoardArrayData:string BoardDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                       }
                   }
               }
               // Every retry has used this same scope, which is committed once.
               _sdkScopedTransaction.Commit();
            }
         }
      }
      #endregion

      #region NextManufacturedBoardArrayData:BoardSideProduced.
      /// <summary>
      /// Same write-through pattern as BoardDisplayPath, with the enum sent to the server as an
      /// int.
      /// </summary>
      [Documentation("Boardside of the board in the board array on the first conveyor to be produced next.")]
      [PropertyStereoType(PropertyType.Primitive)]
      [global::System.ComponentModel.DefaultValue(Types.BoardSide.Top)]
      [Model(true)]
      public Types.BoardSide BoardSideProduced
      {
         get
         {
            return _fieldBoardSideProduced;
         }
         set
         {
            // Enum Equals compares values, so setting the current side does nothing.
            if (_fieldBoardSideProduced.Equals(value))
               return;

            using (TransactionScope _sdkScopedTransaction = new TransactionScope(SessionInstance))
            {
            int nCounter = 0;  // Used for retry attempts.

               // The whole write sequence runs under the lock.
               lock (this.LockObject)
               {
                   while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                       try
                       {
                           // No server write is attempted while the session is marked dead and not
                           // initializing.
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                               ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                               continue;
                           }

                           // Sent as an int, mirroring how LoadData reads BoardSideProduced_Int;
                           // the rollback record below keeps the enum value.
                           GetChannel().set_BoardSideProduced_Int_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                           RollbackManager.Set(_fieldBoardSideProduced, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardSideProduced, this);

                           // Updated only after both the server write and the rollback record have
                           // succeeded.
                           _fieldBoardSideProduced = value;

                           // A successful write marks the service alive.
                           SessionInstance.IsServiceAlive = true;
                           break;
                       }
                       catch (CommunicationException commEx)
                       {
                           ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                           continue;
                       }
                       catch (System.Net.Sockets.SocketException socketEx)
                       {
                           ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                           continue;
                       }
                       catch (Exception ex)
                       {
                           Logger.DoLog("NextManufacturedBoardArrayData:ProxyBizTypes.BoardSide BoardSideProduced: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                       }
                   }
               }
               // Committed once, whatever number of retries the loop took.
               _sdkScopedTransaction.Commit();
            }
         }
      }
      #endregion

      
      


      #region NextManufacturedBoardArrayData:TypeOfBoard.
      /// <summary>
      /// No local field backs this property: each get and each set is a server round trip. It is
      /// marked Model(false), unlike the two cached properties.
      /// </summary>
      [Model(false)]
      public ObjectServerType TypeOfBoard
      {
         get
         {
            // Null is what comes back if the loop runs out of attempts without a successful call.
            Proxy.Types.ObjectServerType returnValue = Proxy.Types.ObjectServerType.Null;

            int nCounter = 0;  // Used for retry attempts.

            // The read is serialized with the other locked members of this instance.
            lock (this.LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No read is attempted while the session is marked dead and not
                        // initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                            continue;
                        }

                        // The server's int is cast straight to ObjectServerType without
                        // validation.
                        returnValue = (Proxy.Types.ObjectServerType)GetChannel().get_TypeOfBoard_Int_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NextManufacturedBoardArrayData:Proxy.Types.ObjectServerType TypeOfBoard: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Returned outside the lock, after the loop has ended.
            return returnValue;
         }

         set
         {
             // The setter has no equality short-cut and makes no RollbackManager record, and
             // Undo's switch has no case for this property. It only writes to the server inside a
             // TransactionScope.
             using (TransactionScope _sdkScopedTransaction = new TransactionScope(SessionInstance))
             {
                 int nCounter = 0;  // Used for retry attempts.

                 // The write runs under the lock like the other setters.
                 lock (this.LockObject)
                 {
                     while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                         try
                         {
                             if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                             {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                                 continue;
                             }

                             // The enum is sent as its int value.
                             GetChannel().set_TypeOfBoard_Int_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);

                             SessionInstance.IsServiceAlive = true;
                             break;
                         }
                         catch (CommunicationException commEx)
                         {
                             ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                             continue;
                         }
                         catch (System.Net.Sockets.SocketException socketEx)
                         {
                             ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                             continue;
                         }
                         catch (Exception ex)
                         {
                             Logger.DoLog("NextManufacturedBoardArrayData:Proxy.Types.ObjectServerType TypeOfBoard: Got exception!", Logger.LogLevel.Error, ex);
                             throw;
                         }
                     }
                 }
                 // Committed only when the loop exits without an exception.
                 _sdkScopedTransaction.Commit();
             }
         }
      }
      #endregion



      #region NextManufacturedBoardArrayData Association Method Wrappers.
      /// <summary>
      /// Sends the association id held in _aid to the server under the lock and retry loop, without
      /// a TransactionScope. _aid is set only by the association constructors.
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting NextManufacturedBoardArrayData.OnUpdatedAssociation()");
         }
         // Retry counter, changed only through the helpers by ref.
         int nCounter = 0;  // Used for retry attempts.

         lock (this.LockObject)
         {
             while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
                 try
                 {
                     // No call is made while the session is marked dead and not initializing.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCounter);
                         continue;
                     }

                     // _aid is sent as an int.
                     GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId,(int)_aid);
                     SessionInstance.IsServiceAlive = true;
                     break;
                 }
                 catch (CommunicationException commEx)
                 {
                     // Communication failures are retried through the helper.
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, commEx, SessionInstance);
                     continue;
                 }
                 catch (System.Net.Sockets.SocketException socketEx)
                 {
                     ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketEx, SessionInstance);
                     continue;
                 }
                 catch (Exception ex)
                 {
                     Logger.DoLog("NextManufacturedBoardArrayData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                     // Other failures are logged and rethrown unchanged.
                     throw;
                 }
             }
         }
      }

      #endregion

      #endregion

      /// <summary>
      /// The channel is looked up on every call, by interface name and session, rather than stored.
      /// Each retry therefore asks SessionManager again for the current session's channel.
      /// </summary>
      private INextManufacturedBoardArrayData GetChannel()
      {
         return SessionManager.GetChannel<INextManufacturedBoardArrayData>("INextManufacturedBoardArrayData", SessionInstance);
      }

      #region Implementation of the IProxy interface.

      /// <summary>
      /// IProxy hands out the same channel that GetChannel returns.
      /// </summary>
      Object IProxy.GetProxy()
      {
         return this.GetChannel();
      }

      #endregion

      #region Notification

      /// <summary>
      /// Create notifications for this type are passed on to the custom hook.
      /// </summary>
      internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
         int nAIDVar = notificationCreate.AID_Int;

          OnCustomProcessCreateNotification(notificationCreate);
      }

      /// <summary>
      /// Delete handling is left to the custom hook, and its bool result is returned as is.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
          return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      /// <summary>
      /// Applies the packets of an update notification in packet order, each with its own version
      /// number.
      /// </summary>
      internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         // Now process the value change for each packet.
         foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
         {
            // Deserialize the object version.
            int nVersion = notificationUpdatePacket.Version;

            // The packet's int is cast to PropertyId. The two cached properties are handled here;
            // every other id goes to OnCustomProcessUpdateNotification.
            switch ((Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
            {
               #region All of the properties of the NextManufacturedBoardArrayData:

               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath:
                  // The field is passed by ref together with the packet's version, so
                  // SetVersionAndUpdate writes it directly, with no server call and no rollback
                  // record.
                  this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath, nVersion, ref _fieldBoardDisplayPath, (string)notificationUpdatePacket.NewValue);
                  break;
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardSideProduced:
                  // NewValue is unboxed to BoardSide; a boxed value of an incompatible type would
                  // throw InvalidCastException here.
                  this.SetVersionAndUpdate<Types.BoardSide>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardSideProduced, nVersion, ref _fieldBoardSideProduced, (Types.BoardSide)notificationUpdatePacket.NewValue);
                  break;
               
               
                #endregion

               default:
                  // Unknown property ids reach the custom hook one packet at a time.
                  OnCustomProcessUpdateNotification( notificationUpdatePacket);
                  break;
            }
         }
      }
      #endregion

      #region Generated by reverse engineering Rollback.

      /// <summary>
      /// Reverts a property change recorded by a setter by swapping the stored field with the
      /// recorded value. No server call is made, and only the operation's first entry, at index 0,
      /// is read.
      /// </summary>
      void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
      {
         int nIndex = 0;
         // Index 0 is the only entry read.
         UndoProperty property = operation[nIndex];

         Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId eId = property.Id;
         object origValue = property.Value;

         // Known ids swap the field in place; any other id goes to OnCustomUndo.
         switch (eId)
         {
            #region All of the properties of the NextManufacturedBoardArrayData:
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath:
               // Logged under the "Undo" category with both the current and the recorded value. A
               // null recorded value is concatenated as an empty string.
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eId.ToString() + "] Value ] [" + _fieldBoardDisplayPath + "] Orig Value = [" + (origValue==null? null: origValue.ToString()) + "].", "Undo");
               string loc_strBoardDisplayPath = _fieldBoardDisplayPath;
               // A cast to string accepts null, so a recorded null path is restored as null.
               _fieldBoardDisplayPath = (string)origValue;
               origValue = loc_strBoardDisplayPath;
               break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedBoardArrayData_BoardSideProduced:
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eId.ToString() + "] Value ] [" + _fieldBoardSideProduced.ToString() + "] Orig Value = [" + (origValue==null? null: origValue.ToString()) + "].", "Undo");
               object loc_eBoardSideProduced = _fieldBoardSideProduced;
               // Unboxing to the enum: a null recorded value would throw NullReferenceException
               // here.
               _fieldBoardSideProduced = (Types.BoardSide)origValue;
               origValue = loc_eBoardSideProduced;
               break;
            #endregion

            default:
               // Ids not handled above are passed to the custom hook together with the recorded
               // value.
               origValue = OnCustomUndo(eId, origValue);
               break;
         }
      }
      #endregion

        #region objectCache

        #pragma warning disable 618, 612

        /// <summary>
        /// The int overloads widen the OID to long without loss and forward to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Public search wrapper. It logs the start only at debug level, delegates to
        /// InternalFindObject, and logs the outcome in finally without any debug-level check.
        /// </summary>
        public override IObject FindObject( long nOid)
        {
            IObject returnObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The finally block reads returnObj, so it is assigned before the return.
                returnObj = this.InternalFindObject(nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // If an exception was thrown, returnObj is still null, so "did not find" is logged
                // in addition to the error.
                if (returnObj != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindObject({0}) found object type: {1}", nOid, returnObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper shape as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // The deep variant reaches the deep hook only when the OID is not this object's
                // own.
                returnObj = this.InternalFindObjectDeep(nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObj != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// The null check comes before the try because the finally block reads
        /// dictServerObjects.Count, which would throw on a null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The hierarchy level is passed unchanged; InternalGetChildServerObjects raises it
                // by one.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is the dictionary's total size, including entries the caller added
                // before the call. For example, a dictionary passed in with 3 entries that gains
                // none still logs 3.
                Logger.DoLog("NextManufacturedBoardArrayData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Same shape as GetChildServerObjects but with no start or outcome logging; only failures
        /// are logged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // The list ends up containing this object followed by whatever the hook adds.
                this.InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches by server object id rather than by OID; the logging is the same as in
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Delegates to InternalFindServerObject, which has no self check.
                returnObj = this.InternalFindServerObject(nServerObjectId);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObj != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The logged result is false whenever the internal call threw, because isReferenced is
        /// never assigned in that case.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // True for this object's own OID; otherwise the hook decides.
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NextManufacturedBoardArrayData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This object's own OID is checked first, so a search for it never reaches the hook. Any
        /// other OID goes to OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // May return null when the hook finds nothing.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The same self check as InternalFindObject, followed by the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Only OIDs other than this object's own reach the deep hook.
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, there is no self check: the server-object-id lookup goes
        /// straight to OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Any exception from the hook is logged and rethrown.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Example: a caller at level 0 makes the hook see level 1. Only this method's copy
                // of the int changes.
                ++nHierarchyLevel; // Up the level as we pass from class down to the next child class (object reference)
                // The shared dictionary is filled by the hook in place.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This object is added before its sub-objects, so the list holds a parent ahead of its
        /// children; there is no check for duplicates.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Add myself
                childObjects.Add(this);

                // Add child sub objects
                this.OnInternalGetChildSubObjects(childObjects);

                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true for this object's own OID without consulting the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                // Every other OID is answered by the hook.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #pragma warning restore 618, 612
        #endregion
    }
}
