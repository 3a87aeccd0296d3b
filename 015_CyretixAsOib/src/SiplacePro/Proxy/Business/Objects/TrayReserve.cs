/*
 * Mirrors one tray reserve held by a remote service: the proxy caches its primitive values,
 * coupler ids for its type and component, a feeder offset sub-object, a dictionary of verification
 * attributes and a reserve type, and sends reads and writes through a per-session service channel.
 * The constructors and Reload fetch contract data and hand it to LoadData, which rebuilds every
 * cached field and registers the proxy in the session's object cache. The primitive and type
 * setters call the server first, then record the old value with RollbackManager, then overwrite
 * the field, so IUndo.Undo can swap the recorded value back. Most remote calls sit in the same
 * loop under LockObject: skip the call while the service is marked down, retry network failures up
 * to the session's limit, and rethrow anything else. Server notifications update fields by
 * property id or add and remove sub-objects, and the Find and GetChild methods walk the cached
 * children to locate objects by OID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ContractService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   #region TrayReserve
   /// <summary>
   /// TrayReserve Object (Server Side).
   /// </summary>
   [Serializable]
   public sealed class TrayReserve : NonServerObjectBase, ITrayReserve, IDeserializationCallback, IProxy, IUndo
   {
      #region Fields
      /// <summary>Generated Member: ComponentIsFixed</summary>
      private bool _fieldComponentIsFixed;
      /// <summary>Generated Member: TypeId</summary>
      private readonly Coupler _fieldTypeId = new Coupler();
      /// <summary>Generated Member: ID</summary>
      private int _fieldID;
      /// <summary>Generated Member: CycleTime</summary>
      private int _fieldCycleTime;
      /// <summary>Generated Member: Type</summary>
      private TrayReserveType _fieldType = null;
      /// <summary>Generated Member: HeadWaitTime</summary>
      private int _fieldHeadWaitTime;
      /// <summary>Generated Member: FeederOffset</summary>
      private FeederOffset _fieldFeederOffset = null;
      /// <summary>Generated Member: OffsetX</summary>
      private double _fieldOffsetX;
      /// <summary>Generated Member: ComponentId</summary>
      private readonly Coupler _fieldComponentId = new Coupler();

      /// <summary>Generated Member: Component</summary>
      private Component _fieldComponent = null;

      /// <summary>Generated Member: OffsetY</summary>
      private double _fieldOffsetY;

      /// <summary>This Proxy only property is our knowledge cache of VerificationAttributes</summary>
      private DictionaryProxy<VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes = null;

      /// <summary>Generated Member: ReserveType </summary>
      private IReserveType _fieldReserveType = null;

      #endregion

      #region Property Accessors

      /// <summary>
      /// This method is not used.
      /// </summary>
      [Documentation("This Property is not used.")]
      [Obsolete("This Property is not used.")]
      [DefaultValue(0.0)]
      public double AngleDegrees
      {
         // Returns a constant 0 and stores nothing. No field backs this property, no server call
         // is made and no rollback entry is written, so assigning 12.5 and then reading gives 0.
         get { return 0; }
         set {}
      }

      /// <summary>
      /// This method is not used.
      /// </summary>
      [Documentation("This Property is not used.")]
      [Obsolete("This Property is not used.")]
      [DefaultValue(0.0)]
      public double Angle
      {
         // Behaves like AngleDegrees: the getter is a constant 0 and the empty setter drops
         // whatever is assigned.
         get { return 0; }
         set { }
      }

      /// <summary>
      /// Runs only after SetOffset has committed its server call. It copies the requested pair into
      /// the cached offset fields so OffsetX and OffsetY return it without a reload; for
      /// SetOffset(1.5, -2.0) the fields become 1.5 and -2.0. Neither value gets a per-property
      /// rollback entry, so the object is instead flagged with the session for reload if the
      /// transaction is rolled back.
      /// </summary>
      private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
      {
         _fieldOffsetX = dX;
         _fieldOffsetY = dY;
         // Because this is a compound request, there is no easy way to undo
         SessionInstance.RequiresReloadOnRollback(this);
      }

      /// <summary>
      /// Called after PutFeederOffset commits. The argument is never read and _fieldFeederOffset is
      /// not touched here; bringing the server's state back into the proxy is left to
      /// BusinessRuleReload.
      /// </summary>
      private void OnPutFeederOffsetBusinessRuleCheck(FeederOffset pFeederOffset)
      {
         // this is the parent property onto which the server side
         // has assigned the feeder offset. We must reload to get
         // offset from the feeder offset
         BusinessRuleReload();
      }

      /// <summary>
      /// Virtual-offset writes land in the same _fieldOffsetX and _fieldOffsetY that SetOffset and
      /// the OffsetX/OffsetY setters use. After SetVirtualOffsetVector(3, 4) the OffsetX and
      /// OffsetY getters therefore report 3 and 4 until the next load or update notification.
      /// </summary>
      private void OnSetVirtualOffsetVectorBusinessRuleCheck(double dX, double dY)
      {
         _fieldOffsetX = dX;
         _fieldOffsetY = dY;
         // Because this is a compound request, there is no easy way to undo
         SessionInstance.RequiresReloadOnRollback(this);
      }

      /// <summary>
      /// Only the X field changes and the cached Y keeps its value. As in the pair version,
      /// rollback depends on the reload flag and not on a RollbackManager entry.
      /// </summary>
      private void OnSetVirtualOffsetVectorXBusinessRuleCheck(double dX)
      {
         _fieldOffsetX = dX;
         // Because this is a compound request, there is no easy way to undo
         SessionInstance.RequiresReloadOnRollback(this);
      }

      /// <summary>
      /// Mirror of the X-only case: _fieldOffsetY takes the new value, _fieldOffsetX is left alone,
      /// and rollback again relies on the session reloading the object.
      /// </summary>
      private void OnSetVirtualOffsetVectorYBusinessRuleCheck(double dY)
      {
         _fieldOffsetY = dY;
         // Because this is a compound request, there is no easy way to undo
         SessionInstance.RequiresReloadOnRollback(this);
      }

      /// <summary>
      /// Returns proxyReturn unchanged, so AssignComponentAndOffset reports exactly what the server
      /// returned; the component, feeder offset and fixed-flag arguments are not read. The whole
      /// object is reloaded here rather than patched field by field.
      /// </summary>
      private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
      {
         // this is a composite type set request -set by the Server.
         BusinessRuleReload();
         return proxyReturn;
      }

      /// <summary>
      /// Invoked after the ComponentObject setter commits. That setter changes neither
      /// _fieldComponent nor _fieldComponentId, so any local refresh of the component link depends
      /// on this reload.
      /// </summary>
      private void OnBusinessRuleCheckSetComponentObject()
      {
         // this is a composite type set request
         BusinessRuleReload();
      }
      #endregion

      #region IDeserializationCallback
      /// <summary>
      /// Restores runtime links after binary deserialization, in a fixed order. The session is
      /// attached first because the object cache is reached through it. A resource object is then
      /// registered in that cache under its long OID, and parent links are rebuilt last. When
      /// _session is still null, the cache step is skipped but parents are still set.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         if (_session != null && IsResourceObject)
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
         SetParentsAfterDeserialization();
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor.  New(ID)
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public TrayReserve()
      {
         // Creates a new object on the server and loads its data. The structure below is the retry
         // pattern shared by the constructors, setters and remote methods of this class: a
         // TransactionScope around a lock on LockObject, a loop bounded by
         // MaxNumberOfRetryAttempts, a liveness check, the channel call, and separate handling for
         // network failures and for every other exception.
         using (new Log4NetRuntimeContextScope("TrayReserve()"))
         {
            // Commit is reached only when nothing escapes the loop. An exception rethrown from the
            // catch-all leaves this using block before Commit runs.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               // The attempt counter changes only through the ref arguments given to
               // ReliableChannelHelper, and the loop never increments it itself. The loop
               // therefore ends either on the break after a successful call or when those helpers
               // have raised the counter to the session limit.
               int nRetryAttempts = 0;
               // The lock covers the whole loop, so a setter or LoadData on the same instance
               // cannot interleave with the create; those paths take the same LockObject. LoadData
               // takes the lock again from inside, which the re-entrant monitor allows for the
               // owning thread.
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // While the service is marked down and the session is not initializing, no
                        // create is attempted. ForceCheckAlive receives the counter by ref, and
                        // continue re-tests the loop bound. During initialization the call is
                        // attempted even when the service is marked down.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        // Create returns the new object's contract data. LoadData copies it into
                        // the fields, assigns the OID and registers the proxy in the session's
                        // object cache.
                        LoadData(GetChannel().Create());
                        // Marks the service alive after a successful call, so later calls on this
                        // session skip the liveness branch.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        // Both network-level failures go to the shared handler with the counter
                        // passed by ref, after which the loop bound is checked again.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        // Any other exception is treated as not worth retrying: it is logged and
                        // rethrown unchanged, which also skips Commit.
                        Logger.DoLog("TrayReserve(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }



      
      /// <summary>
      /// Constructor - Creates a new TrayReserve by initializing it with the ProxyBiz.TrayReserveType TrayReserveType passed in
      /// </summary>
      /// <param name="initObj">TrayReserveType to be used to initialize this object.</param>
      public TrayReserve(ProxyBiz.TrayReserveType initObj)
      {
         // Asks the server to create a reserve from an existing TrayReserveType. The transaction,
         // retry limit and liveness flag all come from initObj.SessionInstance, while LoadData and
         // GetChannel work through this object's own SessionInstance, which comes from the
         // implicit parameterless base constructor. A null initObj throws at the first
         // dereference, before any scope exists.
         using (new Log4NetRuntimeContextScope("TrayReserve(ProxyBiz.TrayReserveType initObj)"))
         {
            using (TransactionScope scope = new TransactionScope(initObj.SessionInstance))
            {
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        // The type's long OID is the only input sent. Everything else about the
                        // new reserve arrives in the returned contract data.
                        LoadData(GetChannel().Create_Long(initObj.OID_Long));
                        initObj.SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, initObj.SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, initObj.SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve(ProxyBiz.TrayReserveType initObj): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }
      
      

      /// <summary>
      /// Constructor with Proxy Session parameter
      /// </summary>
      /// <param name="session">The Proxy Session object (Server) that this object will utilize</param>
      public TrayReserve(Session session)
         : base(session)
      {
         // Runs the same create-and-load loop as the parameterless constructor. The difference is
         // that the session is handed to the base constructor before this body runs.
         using (new Log4NetRuntimeContextScope("TrayReserve(ProxyArch.Session session)"))
         {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }

      /// <summary>
      /// Constructor with Proxy Session parameter, utilizing an object type of the ProxyBiz.TrayReserveType TrayReserveType
      /// </summary>
      /// <param name="initObj">TrayReserveType to be used to initialize this object</param>
      /// <param name="session">The Proxy Session object (Server) that this object will utilize</param>
      public TrayReserve(ProxyBiz.TrayReserveType initObj, Session session)
         : base(session)
      {
         // Combines the explicit session with creation from a type. Unlike the single-argument
         // type constructor, SessionInstance rather than initObj.SessionInstance drives the
         // transaction and retries, so initObj contributes only its OID.
         using (new Log4NetRuntimeContextScope("TrayReserve(ProxyBiz.TrayReserveType initObj, ProxyArch.Session session)"))
         {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        LoadData(GetChannel().Create_Long(initObj.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }

      /// <summary>
      /// Load this object from a contract data type.
      /// </summary>
      internal TrayReserve(ContractBiz.TrayReserve data, IObject parent, Session session)
         : base(session)
      {
         // Builds a proxy from contract data the caller already holds, with no server call. The
         // parent is attached before LoadData, and registration in the parent's sub-object cache
         // comes last, after LoadData has assigned the OID.
         SetParent(parent, false, true /* doLoad*/);
         LoadData(data);
         AddToServerObjectSubObjectCache(parent);
      }

      internal TrayReserve(ContractBiz.TrayReserve data, IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true /* doLoad*/);
         LoadData(data);
         // The association id is stored after loading. OnUpdatedAssociation later sends it to the
         // server cast to Int32.
         _aid = aid;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Local ISubObject or IStaticObject constructor
      /// </summary>
      internal TrayReserve(IObject parent, ContractNotify.NotificationCreateSubObject notificationCreate, Session session)
         : base(session, notificationCreate)
      {
         // Builds a sub-object announced by a create notification. No contract data is loaded
         // here, so fields keep their defaults unless the update packets carried inside the
         // notification set them.
         SetParent(parent, false, true /* doLoad*/);
         UpdateObjectType(ObjectType.TrayReserve);
         if (notificationCreate.NotificationUpdate != null)
         {
            // None of the update cases in ProcessUpdateNotification touches the verification
            // dictionary. Processing packets before that dictionary is created therefore does not
            // need it.
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
         }
         // The same one-element list holding false is passed to every DictionaryProxy this class
         // creates.
         List<bool> mapToAll = new List<bool>();
         mapToAll.Add(false);
         // The dictionary carries the TrayReserve_m_spVerificationAttributes association id, the
         // same id ProcessCreateNotification switches on to route entry notifications to it.
         _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, mapToAll);
         // These subscriptions connect dictionary edits to the three handlers further down. Each
         // handler sends the matching add, remove or clear call to the server.
         _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
         _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
         _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
         // Marking the object loaded here affects LoadData, which returns at once for an object
         // that is both loaded and a resource object.
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Local ISubObject or IStaticObject constructor for an empty object
      /// </summary>
      internal TrayReserve(IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         // Creates an empty local sub-object for an association. There is no server call and no
         // notification data: just the parent link, the object type, a connected verification
         // dictionary and the given association id.
         SetParent(parent, false, true /* doLoad*/);
         UpdateObjectType(ObjectType.TrayReserve);
         List<bool> mapToAll = new List<bool>();
         mapToAll.Add(false);
         _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, mapToAll);
         _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
         _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
         _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
         _aid = aid;
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Constructor.  New(ID, TrayReserveType, OffsetX, OffsetY, ComponentIsFixed, CycleTime,HeadWaitTime)
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public TrayReserve(int? nID, TrayReserveType objType, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime)
      {
         // Obsolete single-session form of the create-with-initial-values constructor. Each null
         // argument is simply not written into the contract object, so that member keeps the
         // contract type's default.
         using (new Log4NetRuntimeContextScope("TrayReserve"))
         {
            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int retryAttempts = 0;
               lock (LockObject)
               {
                  while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                           continue;
                        }

                        // A new contract object is built on every pass of the loop, so a retry
                        // sends the same values again. Example: (5, null, 1.0, null, true, null,
                        // null) sends ID 5, OffsetX 1.0 and ComponentIsFixed true, and leaves
                        // Type_Long, OffsetY, CycleTime and HeadWaitTime unset.
                        ContractBiz.TrayReserve initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve();
                        if (nID.HasValue) initialData.ID = nID.Value;
                        // The type is sent as its long OID, not as an object.
                        if (objType != null) initialData.Type_Long = objType.OID_Long;
                        if (dOffsetX.HasValue) initialData.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue) initialData.OffsetY = dOffsetY.Value;
                        if (bComponentIsFixed.HasValue) initialData.ComponentIsFixed = bComponentIsFixed.Value;
                        if (nCycleTime.HasValue) initialData.CycleTime = nCycleTime.Value;
                        if (nHeadWaitTime.HasValue) initialData.HeadWaitTime = nHeadWaitTime.Value;
                        // LoadData stores the contract data the server returns, not the arguments,
                        // so the cached fields hold what the server produced.
                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }

      /// <summary>
      /// Constructor with Proxy Session parameter
      /// </summary>
      /// <param name="nID">ID</param>
      /// <param name="objType">ProxyBiz.TrayReserveType = TrayReserveType</param>
      /// <param name="dOffsetX">OffsetX</param>
      /// <param name="dOffsetY">OffsetY</param>
      /// <param name="bComponentIsFixed">ComponentIsFixed</param>
      /// <param name="nCycleTime">CycleTime</param>
      /// <param name="nHeadWaitTime">HeadWaitTime</param>
      /// <param name="session">The Proxy Session object (Server) that this object will utilize</param>
      public TrayReserve(int? nID, TrayReserveType objType, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, Session session)
         : base(session)
      {
         // Same as the obsolete form above, except that the session is supplied explicitly through
         // the base constructor.
         using (new Log4NetRuntimeContextScope("TrayReserve"))
         {
            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting TrayReserve(nID,objType==null?0:objType.OID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int retryAttempts = 0;
               lock (LockObject)
               {
                  while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                           continue;
                        }

                        ContractBiz.TrayReserve initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve();
                        if (nID.HasValue) initialData.ID = nID.Value;
                        if (objType != null) initialData.Type_Long = objType.OID_Long;
                        if (dOffsetX.HasValue) initialData.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue) initialData.OffsetY = dOffsetY.Value;
                        if (bComponentIsFixed.HasValue) initialData.ComponentIsFixed = bComponentIsFixed.Value;
                        if (nCycleTime.HasValue) initialData.CycleTime = nCycleTime.Value;
                        if (nHeadWaitTime.HasValue) initialData.HeadWaitTime = nHeadWaitTime.Value;
                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               scope.Commit();
            }
         }
      }

      /// <summary>
      /// Constructor. New(ID, TrayReserveType, OffsetX, OffsetY, ComponentIsFixed, CycleTime,HeadWaitTime,Angle)
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserve(int? nID,ProxyBiz.TrayReserveType objType,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime,double? dAngle, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public TrayReserve(int? nID, TrayReserveType objType, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, double? dAngle)
         : this(nID, objType, dOffsetX, dOffsetY, bComponentIsFixed, nCycleTime, nHeadWaitTime)
      {
      }

      /// <summary>
      /// Constructor with Proxy Session parameter
      /// </summary>
      /// <param name="nID">ID</param>
      /// <param name="objType">ProxyBiz.TrayReserveType = TrayReserveType</param>
      /// <param name="dOffsetX">OffsetX</param>
      /// <param name="dOffsetY">OffsetY</param>
      /// <param name="bComponentIsFixed">ComponentIsFixed</param>
      /// <param name="nCycleTime">CycleTime</param>
      /// <param name="nHeadWaitTime">HeadWaitTime</param>
      /// <param name="dAngle">Angle</param>
      /// <param name="session">The Proxy Session object (Server) that this object will utilize</param>
      public TrayReserve(int? nID, TrayReserveType objType, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, double? dAngle, Session session)
         : this(nID, objType, dOffsetX, dOffsetY, bComponentIsFixed, nCycleTime, nHeadWaitTime, session)
      {
      }

      #endregion

      #region Functions

      /// <summary>
      /// Reload all properties of this object from the server.
      /// </summary>
      public override void Reload()
      {
         // Replaces the cached state with the server's current data, looked up by OID, parent id
         // and server object id. No TransactionScope is opened because nothing is written. For a
         // resource object that is already loaded, LoadData returns immediately, so Reload leaves
         // its fields as they were.
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            int nRetryAttempts = 0;
            lock (LockObject)
            {
               while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                     }

                     ContractBiz.TrayReserve data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException ce)
                  {

                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("TrayReserve.Reload(): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Loads data from the server object to the proxy.
      /// </summary>
      /// <param name="data">The Contract Data to load</param>
      internal override void LoadDataFromBase(ContractArch.BaseClasses.ObjectBase data)
      {
         // Contract data of any other type fails the as-cast and is ignored without error. Only
         // TrayReserve data reaches LoadData.
         ContractBiz.TrayReserve realObj = data as ContractBiz.TrayReserve;
         if (realObj != null)
            LoadData(realObj);
      }

      /// <summary>
      /// Loads data from the server object to the proxy.
      /// </summary>
      /// <param name="data">The Contract Data to load</param>
      internal void LoadData(ContractBiz.TrayReserve data)
      {
         // The single place where contract data becomes cached state; the constructors, Reload and
         // LoadDataFromBase all end here. It holds LockObject so that a concurrent setter on the
         // same instance cannot interleave with the field copy.
         lock (LockObject)
         {
            Logger.DoLog("Loading TrayReserve with OID: {0}", data.OID_Long);
            // A resource object is loaded once, and later data for it is discarded. Any other
            // object is rebuilt on every call.
            if (IsLoaded && IsResourceObject)
               return;
            // IsLoaded stays false while fields are being replaced and becomes true only at the
            // end. An exception part-way through leaves the object marked as not loaded.
            IsLoaded = false;
            // A negative OID is looked up in the session's MapOids. If an entry exists, the mapped
            // id overwrites the OID in the contract data itself before SetOid runs. With
            // MapOids[-7] = 1234, the proxy takes OID 1234; a negative id with no entry, or any
            // non-negative id, is used as given.
            if (data.OID_Long < 0)
            {
               if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                  data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // SetOid runs before base.LoadData and before the cache registration, so both see the
            // final OID.
            SetOid(data.OID_Long);
            base.LoadData(data);
            // Registers the proxy under its final OID as a newly created non-server object.
            // Resource objects are also put into the static cache near the end of this method.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

			// Primitive values are copied straight from the contract data. Any local value is
			// overwritten and no rollback entry is recorded.
			_fieldComponentIsFixed = data.ComponentIsFixed;
			_fieldID = data.ID;
			_fieldCycleTime = data.CycleTime;
			_fieldHeadWaitTime = data.HeadWaitTime;
			_fieldOffsetX = data.OffsetX;
			_fieldOffsetY = data.OffsetY;
			// The coupler keeps only the type's OID. Clearing _fieldType makes the Type getter, or
			// one of the deep searches, resolve the object again from that OID on next use.
			_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
			_fieldType = null;
			if (data.FeederOffset != null)
			{
				// An existing feeder offset proxy is reused only when both its OID and its object
				// type match the incoming data; it is then reloaded in place, so references held
				// elsewhere stay valid. Otherwise GetOrCreateNonserver supplies the instance, with
				// this object as parent and no create notification processed.
				if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && _fieldFeederOffset.ObjectType == (ObjectType)data.FeederOffset.ObjectType_Int)
				{
					_fieldFeederOffset.LoadData(data.FeederOffset);
				}
				else
				{
					_fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.TrayReserve_m_spFeederOffset, false/* bProcessCreateNotification*/);
				}
			}
			else
			{
				// A null feeder offset in the data drops the cached one.
				_fieldFeederOffset = null;
			}
			// The component is handled like the type: the coupler keeps its OID and the resolved
			// proxy is discarded, so the Component getter fetches it again lazily.
			_fieldComponentId.SetOID(data.Component_Long, SessionInstance);
			_fieldComponent = null;
			#region VerificationAttributes
			// The dictionary is created on the first load. Resource objects get one without an
			// association id and without the server handlers attached; other objects get the
			// connected form that the notification constructors also build.
			if (_fieldVerificationAttributes == null)
			{
				List<bool> mapToAll = new List<bool>();
				mapToAll.Add(false);
				if (IsResourceObject)
					_fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, mapToAll);
				else
				{
					_fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, mapToAll);
					_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
					_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
					_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
				}
				if (data.VerificationAttributes_Int != null)
				{
					// Each integer key is cast to VerificationAttributeType. Each value is
					// resolved to a proxy whose parent is the dictionary, not this object.
					foreach (KeyValuePair<int, ContractBiz.VerificationAttribute> de in data.VerificationAttributes_Int)
					{
						VerificationAttributeType key = (VerificationAttributeType)de.Key;
						ContractBiz.VerificationAttribute value = de.Value;
						VerificationAttribute value2 = ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.VerificationAttribute, VerificationAttribute>(SessionInstance, value, _fieldVerificationAttributes, AssociationId.TrayReserve_m_spVerificationAttributes, false/* bProcessCreateNotification*/);
						_fieldVerificationAttributes.AddInternal(key, value2, -1L);
					}
				}
			}
			else
			{
				// On later loads the existing dictionary instance is kept and reconciled with the
				// incoming map instead of being replaced, so callers holding it keep the same
				// object.
				if (data.VerificationAttributes_Int != null)
				{
					// compare server list and remove/add objects to client cache
					Dictionary<VerificationAttributeType, ContractBiz.VerificationAttribute> serverDictionary;
					// The helper returns the cached entries chosen for removal. Through its out
					// parameter it also returns a dictionary of contract values keyed by the enum
					// type, which the add loop consults.
					Dictionary<VerificationAttributeType, VerificationAttribute> toBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldVerificationAttributes, data.VerificationAttributes_Int, out serverDictionary);

					// add all existing objects
					foreach (KeyValuePair<int, ContractBiz.VerificationAttribute> kvp in data.VerificationAttributes_Int)
					{
						VerificationAttributeType key = (VerificationAttributeType)kvp.Key;
						ContractBiz.VerificationAttribute serverObj = kvp.Value;
						VerificationAttribute notificationObj = ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.VerificationAttribute, VerificationAttribute>(SessionInstance, serverObj, _fieldVerificationAttributes, AssociationId.TrayReserve_m_spVerificationAttributes, false/* bProcessCreateNotification*/);
						// Each incoming entry falls into one of three cases. A key not yet cached
						// is added. A cached key that is also in serverDictionary is removed and
						// re-added with the resolved proxy. A cached key absent from
						// serverDictionary is left in place.
						if (!_fieldVerificationAttributes.ContainsKey(key))
						{
							_fieldVerificationAttributes.AddInternal(key, notificationObj, -1L);
						}
						else
						{
							// existing object replace with update or add new - remove existing first if not replacing it.
							if (serverDictionary.ContainsKey(key)) // not new object
							{
								_fieldVerificationAttributes.RemoveInternal(key);
								_fieldVerificationAttributes.AddInternal(key, notificationObj, -1L);
							}
							else
							{
								//no additional steps required, this is an update to an existing object and the existing object remains in the list
							}
						}
					}
					// remove objects marked for removal
					foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> kvp in toBeRemoved)
					{
						// Entries chosen by the helper are taken out only after the add loop has
						// finished.
						_fieldVerificationAttributes.RemoveInternal(kvp.Key);
					}

					// finally set parent for removed objects
					foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> kvp in toBeRemoved)
					{
						// A removed entry whose value is null has nothing to re-parent, so it is
						// skipped.
						if (kvp.Value == null)
							continue;

						// Each removed attribute proxy gets the dictionary set as its parent again
						// and is re-registered in the dictionary's sub-object cache.
						kvp.Value.SetParent(_fieldVerificationAttributes, false, true);
						kvp.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
					}
				}
				else
				{
					// A null map in the data clears every cached entry through ClearInternal.
					_fieldVerificationAttributes.ClearInternal();
				}
			}
			#endregion
            // The reserve type arrives as a polymorphic contract object, and its ObjectType_Int
            // selects which static proxy class GetOrCreateStatic builds: linear, tape-fixed or
            // tray. Casting through object lets the compiler accept the conversion to each
            // concrete contract type.
            if (data.ReserveType != null)
            {
               if (data.ReserveType.ObjectType_Int == (int)ObjectType.LinearReserveType)
                  _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<ContractBiz.LinearReserveType, LinearReserveType>(SessionInstance, (ContractBiz.LinearReserveType)(object)(data.ReserveType));

               if (data.ReserveType.ObjectType_Int == (int)ObjectType.TapeFixedReserveType)
                  _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<ContractBiz.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (ContractBiz.TapeFixedReserveType)(object)(data.ReserveType));

               if (data.ReserveType.ObjectType_Int == (int)ObjectType.TrayReserveType)
                  _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<ContractBiz.TrayReserveType, TrayReserveType>(SessionInstance, (ContractBiz.TrayReserveType)(object)(data.ReserveType));
            }
            else
            {
               _fieldReserveType = null;
            }
            // Resource objects also go into the session's static non-server cache, the same
            // registration the deserialization callback performs.
            if (IsResourceObject)
               SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            // The object type is set and the completion hook receives the contract data; only
            // after both is IsLoaded set back to true.
            UpdateObjectType(ObjectType.TrayReserve);
                OnLoadDataComplete(data);
            IsLoaded = true;
         }
      }
		#region VerificationAttributes
		/// <summary>
		/// Forwards a dictionary addition to the server inside a transaction. The value is first
		/// checked against this object's session, then sent by OID with the key cast to Int32.
		/// There is no retry loop, so a communication error propagates back to the dictionary that
		/// raised the event. The handler always returns -1.
		/// </summary>
		private long OnVerificationAttributesAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationAttributesAdding"))
			{
				long retVal = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Value);
					lock (LockObject)
					{
						GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key, ((VerificationAttribute)args.Value).OID_Long);
					}
					scope.Commit();
				}
				return retVal;
			}
		}

		/// <summary>
		/// Sends the removal by key alone; the value's OID is not transmitted. It uses the same
		/// transaction without a retry loop and returns the same fixed -1 as the adding handler.
		/// </summary>
		private long OnVerificationAttributesRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationAttributesRemoving"))
			{
				long retVal = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key);
					}
					scope.Commit();
				}
				return retVal;
			}
		}

		/// <summary>
		/// Sends a single clear call for the whole map using only this object's identifiers.
		/// Transaction handling and the -1 return match the other two handlers.
		/// </summary>
		private long OnVerificationAttributesClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationAttributesClearing"))
			{
				long retVal = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					scope.Commit();
				}
				return retVal;
			}
		}
		#endregion
      #endregion

      #region Public Properties
      /// <summary>
      /// True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.
      /// </summary>
      [Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [DefaultValue(false)]
      public bool ComponentIsFixed
      {
         get { return _fieldComponentIsFixed; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_bool ComponentIsFixed"))
            {
               // An unchanged value returns before any transaction or server call, so no rollback
               // entry is written.
               if (_fieldComponentIsFixed.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           // The order matters: the server is updated first, then the old value is
                           // recorded with RollbackManager, and only then is the field
                           // overwritten. If the server call throws, neither the rollback record
                           // nor the field changes.
                           GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldComponentIsFixed, PropertyId.TrayReserve_ComponentIsFixed, this);
                           _fieldComponentIsFixed = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
		
		/// <summary>
      /// Identifies type equipment for download purposes.  For internal use.
      /// </summary>
      [Documentation("Identifies type equipment for download purposes.  For internal use.")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [DefaultValue(0)]
      public int ID
      {
         get { return _fieldID; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_int ID"))
            {
               // Same early return for an unchanged value as the other primitive setters.
               if (_fieldID.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           // Server write, rollback record and field update happen in that order,
                           // as in ComponentIsFixed.
                           GetChannel().set_ID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldID, PropertyId.TrayReserve_ID, this);
                           _fieldID = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:int ID: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
      /// </summary>
      [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [RangeValue(0, 360000)]
      [DefaultValue(0)]
      public int CycleTime
      {
         get { return _fieldCycleTime; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_int CycleTime"))
            {
               // The RangeValue attribute declares 0 to 360000. This setter sends the value to the
               // server as given and caches it once the call succeeds.
               if (_fieldCycleTime.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           // The old cycle time is recorded for rollback only after the server has
                           // accepted the new one.
                           GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldCycleTime, PropertyId.TrayReserve_CycleTime, this);
                           _fieldCycleTime = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// Use TypeRef object property to maintain a connection to a live 'type' object (e.g., IStationType for Station).
      /// </summary>
      [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., IStationType for Station).")]
      [PropertyStereoType(PropertyType.Coupler)]
      [Model(true)]
		[DefaultValue(null)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      public TrayReserveType Type
      {
         get
         {
            using (new Log4NetRuntimeContextScope("get_ProxyBiz.TrayReserveType Type"))
            {
               try
               {
                  // Resolves the type lazily. On the first read after a load, the coupler's OID
                  // becomes a TrayReserveType through GetOrCreateServerFromCoupler and is cached.
                  // When the coupler is not loaded, the getter returns null without a server call.
                  if (_fieldType == null && _fieldTypeId.IsLoaded)
                     _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
                  return _fieldType;
               }
               catch (Exception e)
               {
                  Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBiz.TrayReserveType Type"))
            {
               // Because && binds tighter than ||, the setter returns early in two cases: the
               // cached type already equals value, or the coupler holds no type and null is
               // requested. Clearing a type that is loaded in the coupler but not yet resolved is
               // still sent to the server.
               if (_fieldType != null && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
                 return;
               // The value is checked against this object's session before any transaction starts.
               ValidateObjectSessionInstances(value);
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

											  // A non-null type is sent by OID through
											  // set_TypeRef_Long, and the coupler takes that OID.
											  // Null goes through set_Type_Long, and the coupler
											  // is reset to 0. In both cases the previous proxy
											  // object, not its OID, is recorded for rollback, and
											  // Undo rebuilds the coupler from it.
											  if(value != null)
											  {
												  GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
												  _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
												  RollbackManager.Set(_fieldType, PropertyId.TrayReserve_TypeRef, this);
												  _fieldType = value;
											  }
											  else
											  {
												  GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
												  _fieldTypeId.SetOID(0, SessionInstance);
												  RollbackManager.Set(_fieldType, PropertyId.TrayReserve_TypeRef, this);
												  _fieldType = null;
											  }
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
      /// </summary>
      [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [DefaultValue(0)]
      public int HeadWaitTime
      {
         get { return _fieldHeadWaitTime; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_int HeadWaitTime"))
            {
               // Unchanged values skip the server, like the other primitive setters.
               if (_fieldHeadWaitTime.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           // Writes through the same server-first, rollback-then-field sequence as
                           // the other primitive properties.
                           GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TrayReserve_HeadWaitTime, this);
                           _fieldHeadWaitTime = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.
      /// </summary>
      [Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
      [PropertyStereoType(PropertyType.Composite)]
      [Model(true)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public FeederOffset FeederOffset { get => _fieldFeederOffset; }

		/// <summary>
      /// Offset X vector relative to the parent object in [mm].
      /// </summary>
      [Documentation("Offset X vector relative to the parent object in [mm].")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [DefaultValue(0)]
      public double OffsetX
      {
         get { return _fieldOffsetX; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_double OffsetX"))
            {
               // double.Equals compares exact values, so any difference in the last bit still
               // reaches the server. Two NaN values count as equal under Equals, so assigning NaN
               // over a stored NaN returns early.
               if (_fieldOffsetX.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                           RollbackManager.Set(_fieldOffsetX, PropertyId.TrayReserve_OffsetX, this);
                           // This field is also written by SetOffset and the virtual-offset
                           // methods, which bypass this setter and its rollback record.
                           _fieldOffsetX = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
      /// </summary>
      [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
      [PropertyStereoType(PropertyType.Coupler)]
      [Model(true)]
		[DefaultValue(null)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      public Component Component
      {
         get
         {
            // Returns the cached component immediately, without opening a log scope; otherwise it
            // resolves the component from the coupler on first use. There is no setter: the
            // component changes through ComponentObject or AssignComponentAndOffset, each followed
            // by a reload.
            if (_fieldComponent != null)
               return _fieldComponent;
            using (new Log4NetRuntimeContextScope("get_ProxyBiz.Component Component"))
            {
               if (_fieldComponentId.IsLoaded)
                  _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
               return _fieldComponent;
            }
         }
      }
      /// <summary>
      /// Offset Y vector relative to the parent object in [mm].
      /// </summary>
      [Documentation("Offset Y vector relative to the parent object in [mm].")]
      [PropertyStereoType(PropertyType.Primitive)]
      [Model(true)]
      [DefaultValue(0)]
      public double OffsetY
      {
         get { return _fieldOffsetY; }
         set
         {
            using (new Log4NetRuntimeContextScope("set_double OffsetY"))
            {
               // Exact equality check, as for OffsetX, decides whether the server is called at
               // all.
               if (_fieldOffsetY.Equals(value))
                 return;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                           RollbackManager.Set(_fieldOffsetY, PropertyId.TrayReserve_OffsetY, this);
                           // Cached after the server call succeeds and after the old value has
                           // been recorded for rollback.
                           _fieldOffsetY = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }
      /// <summary>
      /// Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.
      /// </summary>
      [Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
      [PropertyStereoType(PropertyType.Collection)]
      [Model(true)]
      [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.VerificationAttributeCollection_Token1)]
      [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationAttributeCollection_Token2)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
      {
         // Exposes the live dictionary. Edits on it reach the server through the handlers wired in
         // the notification constructors and in LoadData for objects that are not resource
         // objects.
         get { return _fieldVerificationAttributes; }
      }

		#endregion
		#region Public Methods
      #region Composite Association Get Accessors
      /// <summary>
      /// Get the Component object stored in ComponentId
      /// </summary>
      [Model(false)]
      public Component ComponentObject
      {
         get
         {
            using (new Log4NetRuntimeContextScope("get_ProxyBiz.Component ComponentObject"))
            {
               // Unlike Component, this getter ignores the coupler and asks the server on every
               // read, wrapping a non-null contract result with GetOrCreateServer. It returns null
               // when the server returns null or when the loop ends without a successful call.
               Component proxyReturn = null;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        ContractBiz.Component serverReturn = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                        if (serverReturn != null)
                           proxyReturn = ObjectInstanceHelper.GetOrCreateServer<ContractBiz.Component, Component>(SessionInstance, serverReturn);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               return proxyReturn;
            }
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBiz.Component ComponentObject"))
            {
               // The current value is read through the getter, which costs a server round trip,
               // and compared with value. Equal objects or two nulls end the setter without a
               // write.
               Component originalObjectPropertyObject = ComponentObject;

               if (originalObjectPropertyObject != null && originalObjectPropertyObject.Equals(value) || originalObjectPropertyObject == null && value == null)
                  return;
               ValidateObjectSessionInstances(value);
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           // A component is sent by OID, and null goes through the separate
                           // set_ComponentObject_Long call. No rollback entry is recorded and no
                           // local field changes here.
                           if (value != null)
                              GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                           else
                              GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
               // Runs after Commit and outside the lock, once the server write is finished.
               OnBusinessRuleCheckSetComponentObject();
            }
         }
      }
      /// <summary>
      /// Obtain the ReserveType object associated with the reserve
      /// </summary>
      [Documentation("Obtain the ReserveType object associated with the reserve")]
      [Model(true)]
      public IReserveType ReserveType { get => _fieldReserveType; }
      #endregion Composite Association Get Accessors
      #region Functions
      /// <summary>
      /// Orientation of the TrayReserve
      /// </summary>
      [Documentation("Orientation of the TrayReserve")]
      [Model(false)]
      public Orientation90Degrees Orientation
      {
         get
         {
            using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.Orientation90Degrees Orientation"))
            {
               // Orientation has no cached field: every read goes to the server, and Value0 is
               // returned when the loop ends without a successful call. The int from the server is
               // cast to the enum unchecked, so a value with no named member comes through as that
               // raw number.
               Orientation90Degrees proxyReturn = Orientation90Degrees.Value0;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        proxyReturn = (Orientation90Degrees)GetChannel().get_Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                     catch (Exception e)
                     {
                        Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
               return proxyReturn;
            }
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.Orientation90Degrees Orientation"))
            {
               // The setter writes the enum as Int32 every time. There is no equality shortcut and
               // no rollback entry, since no local field holds the orientation.
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().set_Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                           Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, e);
                           throw;
                        }
                     }
                  }
                  scope.Commit();
               }
            }
         }
      }




      /// <summary>
      /// Get the position offset of the reserve with respect to the parent feeder
      /// </summary>
      /// <param name="pdX">Variable where x position offset value will be stored</param>
      /// <param name="pdY">Variable where y position offset value will be stored</param>
      public void GetOffset(out double pdX, out double pdY)
      {
         using (new Log4NetRuntimeContextScope("GetOffset_Long"))
         {
            try
            {
               // The out parameters are set to 0 up front so that they are definitely assigned. If
               // the loop ends without a successful call, the caller receives 0 and 0. The cached
               // OffsetX and OffsetY are neither read nor updated here.
               double x = 0;
               double y = 0;
               pdX = 0;
               pdY = 0;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out x, out y);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                  }
               }
               pdX = x;
               pdY = y;
            }
            catch (Exception e)
            {
               // The inner handlers cover only network failures, so any other exception lands
               // here, where it is logged and rethrown.
               Logger.DoLog("TrayReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
		/// <summary>
      /// Set the position offset of the reserve with respect to the parent feeder
      /// </summary>
      /// <param name="dX">X position value</param>
      /// <param name="dY">Y position value</param>
      public void SetOffset(double dX, double dY)
      {
         using (new Log4NetRuntimeContextScope("SetOffset_Long"))
         {
            try
            {
               double x = dX;
               double y = dY;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, x, y);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                     }
                  }
                  scope.Commit();
               }
               // The cached offset fields change only after Commit, so a call that throws leaves
               // them as they were.
               OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
      /// <summary>
      /// Sets the XY feeder offset using the values in the pFeederOffset object.
      /// Reset FeederOffset to 0.0/0.0 X/Y if it is set to NULL.
      /// </summary>
      /// <param name="pFeederOffset">Tray Offset</param>
      public void PutFeederOffset(FeederOffset pFeederOffset)
      {
         using (new Log4NetRuntimeContextScope("PutFeederOffset_Long"))
         {
            try
            {
					// A null feeder offset is sent as a null OID rather than rejected; its meaning
					// is decided on the server.
					Int64? lp_pFeederOffset = pFeederOffset != null?(Int64?)pFeederOffset.OID_Long:(Int64?)null;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().PutFeederOffset_Long(OID_Long, ParentId_Long, ServerObjectId, lp_pFeederOffset);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                     }
                  }
                  scope.Commit();
               }
               // The reload follows the commit, and the reload is the only way the new offset
               // reaches this proxy.
               OnPutFeederOffsetBusinessRuleCheck(pFeederOffset);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.PutFeederOffset(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
		/// <summary>
      /// Get the virtual XY offset of the reserve
      /// </summary>
      /// <param name="pdX">Variable where x position offset value will be stored</param>
      /// <param name="pdY">Variable where y position offset value will be stored</param>
      public void GetVirtualOffsetVector(out double pdX, out double pdY)
      {
         using (new Log4NetRuntimeContextScope("GetVirtualOffsetVector_Long"))
         {
            try
            {
               // Returns the server's virtual offset, with 0 and 0 when no call succeeds. The
               // cached offset fields are not read or updated, even though the virtual setters
               // write them.
               double x = 0;
               double y = 0;
               pdX = 0;
               pdY = 0;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        GetChannel().GetVirtualOffsetVector_Long(OID_Long, ParentId_Long, ServerObjectId, out x, out y);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                  }
               }
               pdX = x;
               pdY = y;
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.GetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
      /// <summary>
		/// Set the virtual XY offset of the reserve
      /// </summary>
      /// <param name="dX">X position value</param>
      /// <param name="dY">Y position value</param>
      public void SetVirtualOffsetVector(double dX, double dY)
      {
         using (new Log4NetRuntimeContextScope("SetVirtualOffsetVector_Long"))
         {
            try
            {
               double x = dX;
               double y = dY;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().SetVirtualOffsetVector_Long(OID_Long, ParentId_Long, ServerObjectId, x, y);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                     }
                  }
                  scope.Commit();
               }
               // The cached X and Y follow the server only after the transaction commits.
               OnSetVirtualOffsetVectorBusinessRuleCheck(dX, dY);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.SetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
      /// <summary>
		/// Gets the virtual X offset of the reserve
      /// </summary>
      /// <returns>X offset value</returns>
      public double GetVirtualOffsetVectorX()
      {
         using (new Log4NetRuntimeContextScope("GetVirtualOffsetVectorX_Long"))
         {
            try
            {
               // 0 is returned when the loop ends without a successful call.
               double proxyReturn = 0;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        proxyReturn = GetChannel().GetVirtualOffsetVectorX_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                  }
               }
               return proxyReturn;
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.GetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
      /// <summary>
		/// Sets the virtual X offset of the reserve
      /// </summary>
      /// <param name="dX">X offset value</param>
      public void SetVirtualOffsetVectorX(double dX)
      {
         using (new Log4NetRuntimeContextScope("SetVirtualOffsetVectorX_Long"))
         {
            try
            {
               double x = dX;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().SetVirtualOffsetVectorX_Long(OID_Long, ParentId_Long, ServerObjectId, x);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                     }
                  }
                  scope.Commit();
               }
               // After the commit, only the cached X offset is updated.
               OnSetVirtualOffsetVectorXBusinessRuleCheck(dX);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.SetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
      /// <summary>
		/// Get the virtual Y offset of the reserve
		/// </summary>
		/// <returns>Y offset value</returns>
      public double GetVirtualOffsetVectorY()
      {
         using (new Log4NetRuntimeContextScope("GetVirtualOffsetVectorY_Long"))
         {
            try
            {
               // Same 0 default as the X getter when no attempt succeeds.
               double proxyReturn = 0;
               int nRetryAttempts = 0;
               lock (LockObject)
               {
                  while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           continue;
                        }

                        proxyReturn = GetChannel().GetVirtualOffsetVectorY_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException ce)
                     {

                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                     }
                  }
               }
               return proxyReturn;
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.GetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
		/// <summary>
      ///  Sets the virtual Y offset of the reserve
      /// </summary>
      /// <param name="dY">Y offset value</param>
      public void SetVirtualOffsetVectorY(double dY)
      {
         using (new Log4NetRuntimeContextScope("SetVirtualOffsetVectorY_Long"))
         {
            try
            {
               double y = dY;
               using (TransactionScope scope = new TransactionScope(SessionInstance))
               {
                  int nRetryAttempts = 0;
                  lock (LockObject)
                  {
                     while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                              continue;
                           }

                           GetChannel().SetVirtualOffsetVectorY_Long(OID_Long, ParentId_Long, ServerObjectId, y);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (CommunicationException ce)
                        {

                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                     }
                  }
                  scope.Commit();
               }
               // After the commit, only the cached Y offset is updated.
               OnSetVirtualOffsetVectorYBusinessRuleCheck(dY);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.SetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
      }
		/// <summary>
		/// Assigns a component and an offset to a object  (tray or face) so that
		/// when the salestype of the component is read the values of the component
		/// and offset are stored in table az_components. In the future
		/// this information can be used by the supply table
		/// </summary>
		/// <param name="pComponent">Component to be saved</param>
		/// <param name="pFeederOffset">Feeder Offset where the component is going to be saved</param>
		/// <param name="bIsFixed">Sets wether or not the component is fixed</param>
		/// <returns>True if it is successful</returns>
		public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
		{
			using (new Log4NetRuntimeContextScope("AssignComponentAndOffset_Long"))
			{
				try
				{
					// Both objects are sent as nullable OIDs, so a null component or feeder offset
					// goes to the server as null.
					Int64? lp_pComponent = pComponent != null?(Int64?)pComponent.OID_Long:(Int64?)null;
					Int64? lp_pFeederOffset = pFeederOffset != null?(Int64?)pFeederOffset.OID_Long:(Int64?)null;

					bool bIsFixedTemp = bIsFixed;
					// Starts false, so false is returned both when the server reports failure and
					// when no call succeeds.
					bool bIsSetCorrectly = false;
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;
						lock (LockObject)
						{
							while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
										continue;
									}

									bIsSetCorrectly = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, lp_pComponent, lp_pFeederOffset, bIsFixedTemp);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ce)
								{

									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
								}
							}
						}
						scope.Commit();
					}
					// The server's result passes through the business-rule hook, which reloads
					// this object and returns the result unchanged.
					bIsSetCorrectly = OnAssignComponentAndOffsetBusinessRuleCheck(bIsSetCorrectly, pComponent, pFeederOffset, bIsFixed);
					return bIsSetCorrectly;
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Gets the pick up position (PUP) value given the start track and component shape.
		/// </summary>
		/// <param name="lStartTrack">Start track of the component.</param>
		/// <param name="pComponentShape">The Component Shape object.</param>
		/// <param name="dPickupAngle">The pickup angle.</param>
		/// <returns>The pick up position value corresponding to the input arguments.</returns>
		public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
		{
			using (new Log4NetRuntimeContextScope("GetPUPValue_Long"))
			{
				try
				{
					// The arguments are copied into wire types, and the shape is sent as a
					// nullable OID. No TransactionScope is opened around this call.
					Int32 la_lStartTrack = lStartTrack;
					Int64? lp_pComponentShape = pComponentShape != null?(Int64?)pComponentShape.OID_Long:(Int64?)null;
					Double la_dPickupAngle = (Double)dPickupAngle;

					Int32 proxyReturn = 0;
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								proxyReturn = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, la_lStartTrack, lp_pComponentShape, la_dPickupAngle);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{

								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
							}
						}
					}
					// 0 is returned when no attempt succeeds.
					return proxyReturn;
				}
				catch (Exception e)
				{
					Logger.DoLog("TrayReserve.GetPUPValue(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion
		#endregion
		#region Protected Methods
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// Reports an association change to the server, sending _aid cast to
							// Int32 together with the parent and server object ids. No
							// TransactionScope is used.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ce)
						{

							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("TrayReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}
		#endregion

      #region Channel Handling
      private ContractService.ITrayReserve GetChannel()
      {
         // A channel is requested from SessionManager on every remote call, keyed by the service
         // name and this object's session, so no channel is stored on the object.
         return SessionManager.GetChannel<ContractService.ITrayReserve>("ITrayReserve", SessionInstance);
      }

      object IProxy.GetProxy()
      {
         // Exposes the same per-session channel through IProxy.
         return GetChannel();
      }
      #endregion

      #region Notification Handling
      internal override void ProcessCreateNotification(ContractNotify.NotificationCreateSubObject notificationCreate)
      {
         // Routes a create notification by its association id. A feeder offset is created only
         // when none is cached or the cached one still has OID 0; otherwise the existing proxy
         // stays. Verification entries go to the dictionary, and anything else goes to the custom
         // hook.
         switch ((AssociationId)notificationCreate.AID_Int)
         {
            case AssociationId.TrayReserve_m_spFeederOffset:
               if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
               {
                  _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);
               }
               break;
            case AssociationId.TrayReserve_m_spVerificationAttributes:
               _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
               break;
            default:
               OnCustomProcessCreateNotification(notificationCreate);
               break;
         }
      }

      internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
      {
         // Checks children in a fixed order (feeder offset, verification entries, reserve type,
         // then the custom hook) and stops at the first match, returning true. A matched child is
         // removed from the named server parent when there is one, and its field is cleared.
         if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
               ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
            _fieldFeederOffset = null;
            return true;
         }
         if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            return true;
         if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
               ServerParentNamed.RemoveSubObject(_fieldReserveType);
            _fieldReserveType = null;
            return true;
         }
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      internal override void ProcessUpdateNotification(ContractNotify.NotificationUpdate notificationUpdate)
      {
         // Applies each packet by property id, passing the packet's version with the field. The
         // NewValue casts are unboxing conversions, so a boxed value of another type throws
         // InvalidCastException. References update through their coupler with the new Int64 OID. A
         // CycleTime packet with NewValue 250 targets _fieldCycleTime; unknown ids go to the
         // custom hook.
         foreach (ContractNotify.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
         {
            int version = updatePacket.Version;
            PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;
            switch (propertyId)
            {
               case PropertyId.TrayReserve_ComponentIsFixed:
                  SetVersionAndUpdate(PropertyId.TrayReserve_ComponentIsFixed, version, ref _fieldComponentIsFixed, (bool)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_ID:
                  SetVersionAndUpdate(PropertyId.TrayReserve_ID, version, ref _fieldID, (int)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_CycleTime:
                  SetVersionAndUpdate(PropertyId.TrayReserve_CycleTime, version, ref _fieldCycleTime, (int)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_TypeRef:
                  SetVersionAndUpdateReference(PropertyId.TrayReserve_TypeRef, version, ref _fieldType, _fieldTypeId, (Int64)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_HeadWaitTime:
                  SetVersionAndUpdate(PropertyId.TrayReserve_HeadWaitTime, version, ref _fieldHeadWaitTime, (int)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_FeederOffset:
                  SetVersionAndUpdate(PropertyId.TrayReserve_FeederOffset, version, ref _fieldFeederOffset, (FeederOffset)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_OffsetX:
                  SetVersionAndUpdate(PropertyId.TrayReserve_OffsetX, version, ref _fieldOffsetX, (double)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_ComponentRef:
                  SetVersionAndUpdateReference(PropertyId.TrayReserve_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (Int64)updatePacket.NewValue);
                  break;
               case PropertyId.TrayReserve_OffsetY:
                  SetVersionAndUpdate(PropertyId.TrayReserve_OffsetY, version, ref _fieldOffsetY, (double)updatePacket.NewValue);
                  break;
               default:
                  OnCustomProcessUpdateNotification(updatePacket);
                  break;
            }
         }
      }
      #endregion Notification Handling

      #region Object Tree Functions
      /// <summary>
      /// Find object with given OID. 
      /// </summary>
      /// <param name="nOid">OID of object to be found.</param>
      /// <returns>pointer to object with given OID. NULL if object could not be found</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // The int overload widens the OID to Int64 and delegates, as do the other obsolete int
         // overloads below.
         return FindObject((Int64)nOid);
      }

      /// <summary>
      /// Find object with given OID. 
      /// </summary>
      /// <param name="nOid">OID of object to be found.</param>
      /// <returns>pointer to object with given OID. NULL if object could not be found</returns>
      public override IObject FindObject(Int64 nOid)
      {
         // Wraps InternalFindObject with logging. The finally block logs the outcome even when an
         // exception is rethrown, reporting not found in that case.
         IObject pObject = null;

         if (Logger.IsDebugEnabled)
            Logger.DoLog("Starting TrayReserve[{1}]:FindObject({0})", nOid, OID_Long);

         try
         {
            pObject = InternalFindObject(nOid);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.FindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            if (pObject != null)
               Logger.DoLog("TrayReserve[{2}].FindObject({0}) found object type: {1}", nOid, pObject.GetType().Name, OID_Long);
            else
               Logger.DoLog("TrayReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
         }
         return pObject;
      }

      /// <summary>
      /// Find object with given OID in complete proxy hierarchy.
      /// Compared to FindObject(), this method examines the complete proxy hierarchy.
      /// </summary>
      /// <param name="nOid">OID of object to be found.</param>
      /// <returns>pointer to object with given OID. NULL if object could not be found</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((Int64)nOid);
      }
      /// <summary>
      /// Find object with given OID in complete proxy hierarchy.
      /// Compared to FindObject(), this method examines the complete proxy hierarchy.
      /// </summary>
      /// <param name="nOid">OID of object to be found.</param>
      /// <returns>pointer to object with given OID. NULL if object could not be found</returns>
      public override IObject FindObjectDeep(Int64 nOid)
      {
         using (new Log4NetRuntimeContextScope("FindObjectDeep"))
         {
            // Same logging wrapper, around the deep search that also follows the type and
            // component references.
            IObject pObject = null;

            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting TrayReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
               pObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
            finally
            {
               if (pObject != null)
                  Logger.DoLog("TrayReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pObject.GetType().Name, OID_Long);
               else
                  Logger.DoLog("TrayReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return pObject;
         }
      }
      /// <summary>
      /// Find static or server or master object in all tree hierarchies
      /// </summary>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
         {
            // The null check comes before the log and the try, so the finally block, which reads
            // dictServerObjects.Count, never runs with a null dictionary.
            if (dictServerObjects == null)
            {
               throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting TrayReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
               InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
            finally
            {
               Logger.DoLog("TrayReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
         }
      }
      /// <summary>
      /// Find subobject with given OID.
      /// </summary>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // Null is rejected before delegating. The internal method appends this object first and
         // then its eligible children.
         if (childObjects == null)
         {
            throw new ArgumentNullException("childObjects");
         }

         try
         {
            InternalGetChildSubObjects(childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Find the Node with the given OID below the property with the propertyID
      /// This search function relies on the called proxy objects already having a proxy object in their branch.
      /// Therefore, the more expensive method FindServerObject() should be implemented for cases where it is suspected that 
      /// the property value has never beel committed to the server (e.g. a new StationType has been assigned to a Station,
      /// but the StationType doesn't exist on the server yet.)
      /// </summary>
      /// <param name="nServerObjectId">OID of the proxy object that we are looking for in the branch of the tree</param>
      /// <returns>Proxy object with the sought-after OID; null if not found</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((Int64)nServerObjectId);
      }
      /// <summary>
      /// Find the Node with the given OID below the property with the propertyID
      /// This search function relies on the called proxy objects already having a proxy object in their branch.
      /// Therefore, the more expensive method FindServerObject() should be implemented for cases where it is suspected that 
      /// the property value has never beel committed to the server (e.g. a new StationType has been assigned to a Station,
      /// but the StationType doesn't exist on the server yet.)
      /// </summary>
      /// <param name="nServerObjectId">OID of the proxy object that we are looking for in the branch of the tree</param>
      /// <returns>Proxy object with the sought-after OID; null if not found</returns>
      public override IObject FindServerObject(Int64 nServerObjectId)
      {
         // Logging wrapper around InternalFindServerObject; the outcome is logged from finally.
         IObject pObject = null;

         if (Logger.IsDebugEnabled)
            Logger.DoLog("Starting TrayReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

         try
         {
            pObject = InternalFindServerObject(nServerObjectId);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            if (pObject != null)
               Logger.DoLog("TrayReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, pObject.GetType().Name, OID_Long);
            else
               Logger.DoLog("TrayReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
         }
         return pObject;
      }
      /// <summary>
      /// Return true if the OID given is referenced in the tree hierachy of this object.
      /// </summary>
      /// <param name="nOid">OID</param>
      /// <returns></returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(Int32 nOid)
      {
         return IsReferencedInHierarchy((Int64)nOid);
      }

      /// <summary>
      /// Return true if the OID given is referenced in the tree hierachy of this object.
      /// </summary>
      /// <param name="nOid">OID</param>
      /// <returns></returns>
      public override bool IsReferencedInHierarchy(Int64 nOid)
      {
         using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
         {
            // Stays false if the search throws, and the finally block logs whatever result it
            // holds.
            bool result = false;

            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting TrayReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
               result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
               Logger.DoLog("TrayReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
            finally
            {
               Logger.DoLog("TrayReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            return result;
         }
      }
      #endregion Object Tree Functions

      #region Generated Internal/Friend Functions
      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first property of the operation is handled. The swap writes the recorded value
         // into the field and stores the field's previous value back into undoProperty, so
         // applying the same operation twice returns to the start. With CycleTime at 200 and 100
         // recorded, the field becomes 100 and the operation then holds 200.
         UndoProperty undoProperty = operation[0];
         PropertyId propertyId = undoProperty.Id;
         object value = undoProperty.Value;
         switch (propertyId)
         {
            case PropertyId.TrayReserve_ComponentIsFixed:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentIsFixed.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object componentIsFixedTemp = _fieldComponentIsFixed;
               _fieldComponentIsFixed = (bool)value;
               value = componentIsFixedTemp;
               break;
            case PropertyId.TrayReserve_ID:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldID.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object iDTemp = _fieldID;
               _fieldID = (int)value;
               value = iDTemp;
               break;
            case PropertyId.TrayReserve_CycleTime:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCycleTime.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object cycleTimeTemp = _fieldCycleTime;
               _fieldCycleTime = (int)value;
               value = cycleTimeTemp;
               break;
            // For the type reference the recorded value is the proxy object. The coupler OID is
            // rebuilt from it, or set to 0 for null, so Type and the search methods agree with the
            // restored value.
            case PropertyId.TrayReserve_TypeRef:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
               TrayReserveType typeTemp = _fieldType;
               _fieldType = (TrayReserveType)value;
               if (_fieldType != null)
                  _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
               else
                  _fieldTypeId.SetOID(0, SessionInstance);
               value = typeTemp;
               break;
            case PropertyId.TrayReserve_HeadWaitTime:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHeadWaitTime.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object headWaitTimeTemp = _fieldHeadWaitTime;
               _fieldHeadWaitTime = (int)value;
               value = headWaitTimeTemp;
               break;
            case PropertyId.TrayReserve_OffsetX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object offsetXTemp = _fieldOffsetX;
               _fieldOffsetX = (double)value;
               value = offsetXTemp;
               break;
            case PropertyId.TrayReserve_OffsetY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + value + "].", "Undo");
               object offsetYTemp = _fieldOffsetY;
               _fieldOffsetY = (double)value;
               value = offsetYTemp;
               break;
            // Properties with no case here, such as the feeder offset and component reference, go
            // to OnCustomUndo, and its return value is what gets stored back.
            default:
               value = OnCustomUndo(propertyId, value);
               break;
         }
         undoProperty.Value = value;
      }


      /// <summary>
      /// Find object with the given OID
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((Int64)nOid);
      }

      /// <summary>
      /// Find object with the given OID
      /// </summary>
      public override IObject InternalFindObject(Int64 nOid)
      {
         try
         {
            IObject pObject = null;
            // Searches only what is already held: this object, then the feeder offset, the
            // verification dictionary and the reserve type, each compared by OID and then searched
            // recursively, before the custom hook. The type and component references are not
            // visited here; InternalFindObjectDeep covers them.
            if (OID_Long == nOid)
            {
               return this;
            }
            if (_fieldFeederOffset != null)
            {
               if (_fieldFeederOffset.OID_Long == nOid)
               {
                  return _fieldFeederOffset;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldVerificationAttributes != null)
            {
               if (_fieldVerificationAttributes.OID_Long == nOid)
               {
                  return _fieldVerificationAttributes;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldReserveType != null)
            {
               if (_fieldReserveType.OID_Long == nOid)
               {
                  return _fieldReserveType;
               }
               else
               {
                  pObject = ((InternalIObject)(IReserveType)_fieldReserveType).InternalFindObject(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            pObject = OnInternalFindObject(nOid);
            return pObject;
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Find the deepest (inmost) object with the given oid
      /// </summary>
      /// <param name="nOid">OID of object sought</param>
      /// <returns>Proxy object</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((Int64)nOid);
      }

      /// <summary>
      /// Find the deepest (inmost) object with the given oid
      /// </summary>
      /// <param name="nOid">OID of object sought</param>
      /// <returns>Proxy object</returns>
      public override IObject InternalFindObjectDeep(Int64 nOid)
      {
         try
         {
            IObject pObject = null;
            if (OID_Long == nOid)
            {
               return this;
            }
            // The deep search follows the type and component references and resolves them from
            // their couplers when needed, so a search can create and cache those proxies as a side
            // effect.
            if (_fieldType == null && _fieldTypeId.IsLoaded)
               _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
            if (_fieldType != null)
            {
               if (_fieldType.OID_Long == nOid)
               {
                  return _fieldType;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldFeederOffset != null)
            {
               if (_fieldFeederOffset.OID_Long == nOid)
               {
                  return _fieldFeederOffset;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldComponent == null && _fieldComponentId.IsLoaded)
               _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
            if (_fieldComponent != null)
            {
               if (_fieldComponent.OID_Long == nOid)
               {
                  return _fieldComponent;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldVerificationAttributes != null)
            {
               if (_fieldVerificationAttributes.OID_Long == nOid)
               {
                  return _fieldVerificationAttributes;
               }
               else
               {
                  pObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            if (_fieldReserveType != null)
            {
               if (_fieldReserveType.OID_Long == nOid)
               {
                  return _fieldReserveType;
               }
               else
               {
                  pObject = ((InternalIObject)(IReserveType)_fieldReserveType).InternalFindObjectDeep(nOid);
                  if (pObject != null)
                     return pObject;
               }
            }
            pObject = OnInternalFindObjectDeep(nOid);
            return pObject;
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Find the Node with the given OID below the property with the propertyID
      /// This search function relies on the called proxy objects already having a proxy object in their branch.
      /// Therefore, the more expensive method FindServerObject() should be implemented for cases where it is suspected that 
      /// the property value has never beel committed to the server (e.g. a new StationType has been assigned to a Station,
      /// but the StationType doesn't exist on the server yet.)
      /// </summary>
      /// <param name="nServerObjectId">OID of the proxy object that we are looking for in the branch of the tree</param>
      /// <returns>Proxy object with the sought-after OID; null if not found</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((Int64)nServerObjectId);
      }

      /// <summary>
      /// Find the Node with the given OID below the property with the propertyID
      /// This search function relies on the called proxy objects already having a proxy object in their branch.
      /// Therefore, the more expensive method FindServerObject() should be implemented for cases where it is suspected that 
      /// the property value has never beel committed to the server (e.g. a new StationType has been assigned to a Station,
      /// but the StationType doesn't exist on the server yet.)
      /// </summary>
      /// <param name="nServerObjectId">OID of the proxy object that we are looking for in the branch of the tree</param>
      /// <returns>Proxy object with the sought-after OID; null if not found</returns>
      public override IObject InternalFindServerObject(Int64 nServerObjectId)
      {
         try
         {
            IObject pObject = null;
            // References are matched by the coupler's OID without resolving them first; the proxy
            // is created only when the OID matches. This object's own OID is not compared.
            if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
            {
               if (_fieldType == null)
                  _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
               Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
               return _fieldType;
            }
            if (_fieldFeederOffset != null)
            {
               pObject = ((InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
               if (pObject != null)
                  return pObject;
            }
            if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
            {
               if (_fieldComponent == null)
                  _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
               Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
               return _fieldComponent;
            }
            if (_fieldVerificationAttributes != null)
            {
               pObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
               if (pObject != null)
                  return pObject;
            }
            if (_fieldReserveType != null)
            {
               pObject = ((InternalIObject)(IReserveType)_fieldReserveType).InternalFindServerObject(nServerObjectId);
               if (pObject != null)
                  return pObject;
            }
            pObject = OnInternalFindServerObject(nServerObjectId);
            return pObject;
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Find static or server or master object in all tree hierarchies
      /// </summary>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // Children are recorded one level below the caller. Called with 0, a server-object
            // type or component is added at level 1, and the incremented level is passed on to the
            // recursive calls.
            nHierarchyLevel++;
            // With bOnlyIncludeLoaded false, unresolved type and component references are resolved
            // from their couplers. With true, only proxies already cached are considered.
            if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
               _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
            // ContainsKey keeps the first level recorded for an object reached along several
            // paths, and avoids the exception Add throws on a duplicate key.
            if (_fieldType != null && _fieldType.IsServerObject && !dictServerObjects.ContainsKey(_fieldType))
               dictServerObjects.Add(_fieldType, nHierarchyLevel);
            if (_fieldType != null && _fieldType.IsServerObject)
               ((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            // Composite children that are not resource objects are searched but not added
            // themselves; at this level only the type and component references enter the
            // dictionary.
            if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject)
               ((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            if (!bOnlyIncludeLoaded && _fieldComponent == null && _fieldComponentId.IsLoaded)
               _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
            if (_fieldComponent != null && _fieldComponent.IsServerObject && !dictServerObjects.ContainsKey(_fieldComponent))
               dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
            if (_fieldComponent != null && _fieldComponent.IsServerObject)
               ((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject)
               ((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject)
               ((InternalIObject)(IReserveType)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Find subobject with given OID
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // This object is added before its children, giving a parent-first order. Resource and
            // named children are not descended into.
            childObjects.Add(this);
            if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
               ((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
            if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
               ((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
            if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
               ((InternalIObject)(IReserveType)_fieldReserveType).InternalGetChildSubObjects(childObjects);
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      /// <summary>
      /// Return true if the OID given is referenced in the tree hierachy of this object.
      /// </summary>
      /// <param name="nOid">OID</param>
      /// <returns></returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(Int32 nOid)
      {
         return InternalIsReferencedInHierarchy((Int64)nOid);
      }

      /// <summary>
      /// Return true if the OID given is referenced in the tree hierachy of this object.
      /// </summary>
      /// <param name="nOid">OID</param>
      /// <returns></returns>
      public override bool InternalIsReferencedInHierarchy(Int64 nOid)
      {
         try
         {
            // Uses only the cached _fieldType and _fieldComponent. An unresolved reference is not
            // loaded, so an OID held only in a coupler does not match here.
            if (OID_Long == nOid)
            {
               return true;
            }
            if (_fieldType != null)
            {
               if (_fieldType.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                     return true;
               }
            }
            if (_fieldFeederOffset != null)
            {
               if (_fieldFeederOffset.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                     return true;
               }
            }
            if (_fieldComponent != null)
            {
               if (_fieldComponent.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
                     return true;
               }
            }
            if (_fieldVerificationAttributes != null)
            {
               if (_fieldVerificationAttributes.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                     return true;
               }
            }
            if (_fieldReserveType != null)
            {
               if (_fieldReserveType.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)(IReserveType)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                     return true;
               }
            }
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception e)
         {
            Logger.DoLog("TrayReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      #endregion
   }
   #endregion
}
