/*
 * Client-side proxy for one remote pattern feature object. It keeps local copies of a length, a
 * width, a color, a point-pair distance and a list of edgel sub-objects, and sends every change to
 * the service through the IPatternFeature channel from GetChannel. Constructors either create the
 * object on the server and load its reply through LoadData, or wrap data and notifications that a
 * parent already received. Property setters and list event handlers first call the server, then
 * record the old value with RollbackManager, then update the local field. Undo writes recorded
 * values back into the fields. Update and create notifications are applied to the same fields and
 * list, and the find and hierarchy methods search this object, then its edgel list, then the
 * custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using System;
   using Cyretix.As.Oib.Common.Proxy.Logging;
   using Cyretix.As.Oib.Common.Utilities;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
   using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using BE = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

   /// <summary>
   /// <para>This feature is defined as a vector of linear measures.</para>
   /// <para>Here the SPI module tries to find a line from the last found feature
   ///.to feature position using a step size defined in the
   ///.dimension settings of the specified algorithm. The
   ///.corresponding gray levels of each search step are
   ///.calculated and by means of a defined threshold pad and
   ///.lead are separated.</para></summary>
   [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Generated code.")]
   [Serializable]
   public sealed class PatternFeature : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
   {
      #region Fields 

      /// <summary>
      /// Local length value, written only by LoadData, the SizeX setter after the server call
      /// succeeds, update notifications and Undo; the getter never calls the server.
      /// </summary>
      private double _fieldSizeX;
   
      /// <summary>
      /// Local width value, kept in step the same way as _fieldSizeX through LoadData, the SizeY
      /// setter, notifications and Undo.
      /// </summary>
      private double _fieldSizeY;
   
      /// <summary>
      /// Local color value; a struct, so before any load it holds default(Color), which equals
      /// Color.Empty.
      /// </summary>
      private System.Drawing.Color _fieldColor;
   
      /// <summary>
      /// Local point-pair distance, maintained by the same paths as the two size fields.
      /// </summary>
      private double _fieldPointPairDistance;
   
      /// <summary>
      /// Proxy list of edgel sub-objects. It stays null until LoadData or one of the notification
      /// or association constructors builds it, which is why the find and hierarchy methods test it
      /// for null before searching it.
      /// </summary>
      private ListProxy<PatternFeatureEdgel> _fieldEdgels = null;

      #endregion Fields
      #region Constructors 

      /// <summary>
      /// Creates a new instance of a PatternFeature object in the SPI Adapter.
      /// Note:  All property's values are optional and may be set to null.
      /// </summary>
      /// <param name="dSizeX">Length of the linear measure.</param>
      /// <param name="dSizeY">Width of the linear measure.</param>
      /// <param name="objColor">Color of the linear measure.</param>
      /// <param name="dPointPairDistance">Distance of points of each point pair.</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeature(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PatternFeature(double? dSizeX, double? dSizeY, System.Drawing.Color? objColor, double? dPointPairDistance)
      {
         // This constructor takes its session from the parameterless base constructor, so it
         // always works on whatever session that base supplies rather than one chosen by the
         // caller.
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
         }
         // The scope covers the whole create, and Commit comes after the lock block, so it runs
         // only when no exception has escaped the retry loop and never while LockObject is held.
         using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
         {
            // The counter is changed only through the ref parameter of the ReliableChannelHelper
            // calls; this method never increments it itself.
            int numberOfRetryAttempts = 0;
            // LockObject is the same lock LoadData takes; Monitor locks are re-entrant on one
            // thread, so the nested LoadData call here does not block.
            lock (LockObject)
            {
               // The loop ends in one of three ways: break after a successful create, a rethrown
               // non-communication exception, or the counter reaching
               // SessionInstance.MaxNumberOfRetryAttempts.
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // While the session is marked dead and not initializing, a pass only runs the
                     // liveness check and the create waits for a later pass; during initialization
                     // the create is tried even when IsServiceAlive is false.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // Only arguments that carry a value are copied. For example (5.0, null,
                        // null, 2.0) sets SizeX and PointPairDistance and leaves SizeY and Color
                        // at whatever a new BE.PatternFeature holds.
                        BE.PatternFeature beObject = new BE.PatternFeature();
                        if (dSizeX.HasValue)
                        {
                           beObject.SizeX = dSizeX.Value;
                        }
                        if (dSizeY.HasValue)
                        {
                           beObject.SizeY = dSizeY.Value;
                        }
                        if (objColor.HasValue)
                        {
                           beObject.Color = objColor.Value;
                        }
                        if (dPointPairDistance.HasValue)
                        {
                           beObject.PointPairDistance = dPointPairDistance.Value;
                        }
                        // The server's reply, not the arguments, feeds LoadData, so the OID, the
                        // four values and the edgel list all come from what the server actually
                        // created.
                        LoadData(GetChannel().CreateWithInitialData(beObject));
                        // A successful call marks the session alive, so later calls on any object
                        // of this session skip the liveness check until something clears the flag.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     // Communication failures go to the helper together with the counter, which
                     // decides through it whether another pass follows.
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     // Socket failures are not CommunicationException subclasses, so they need
                     // their own catch to reach the same retry handling.
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     // Any other exception is logged and rethrown at once, which ends the loop,
                     // skips Commit and lets the using block dispose the uncommitted scope.
                     Logger.DoLog(
                        "PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }

            internalTransactionScope.Commit();
         }
      }

      /// <summary>
      /// Creates a new instance of a PatternFeature object in the SPI Adapter.
      /// Note:  All property's values are optional and may be set to null.
      /// </summary>
      /// <param name="dSizeX">Length of the linear measure.</param>
      /// <param name="dSizeY">Width of the linear measure.</param>
      /// <param name="objColor">Color of the linear measure.</param>
      /// <param name="dPointPairDistance">Distance of points of each point pair.</param>
      /// <param name="session">Session on which to create the new object.</param>
      public PatternFeature(double? dSizeX, double? dSizeY, System.Drawing.Color? objColor, double? dPointPairDistance, Session session)
      : base(session)
      {
         // Same steps as the session-less constructor with initial values, but base(session) binds
         // the object to the given session, so SessionInstance, the retry limit, the liveness
         // flags and the channel all belong to that session.
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
         }
         using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
         {
            int numberOfRetryAttempts = 0;
            lock (LockObject)
            {
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // A fresh data object per pass; a failed pass that retries builds it again
                        // from the same nullable arguments.
                        BE.PatternFeature beObject = new BE.PatternFeature();
                        if (dSizeX.HasValue)
                        {
                           beObject.SizeX = dSizeX.Value;
                        }
                        if (dSizeY.HasValue)
                        {
                           beObject.SizeY = dSizeY.Value;
                        }
                        if (objColor.HasValue)
                        {
                           beObject.Color = objColor.Value;
                        }
                        if (dPointPairDistance.HasValue)
                        {
                           beObject.PointPairDistance = dPointPairDistance.Value;
                        }
                        // The create goes through the channel of the session passed in, and
                        // LoadData registers the result in that session's object cache.
                        LoadData(GetChannel().CreateWithInitialData(beObject));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     // The rethrow skips Commit below, so a failed create leaves no committed
                     // transaction for this session.
                     Logger.DoLog(
                        "PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance, ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }

            internalTransactionScope.Commit();
         }
      }

      #region IDeserializationCallback Members

      /// <summary>
      /// OnDeserialization.
      /// </summary>
      /// <param name="sender">Sender.</param>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
      {
         //
         // We can't set this in the constructors because deserialize does not use the constructors,
         // so we have to do it after we completely deserialize the object to make sure it's
         // set.
         // The value needs to be set from a static call.
         //
         SetSessionInstance(Session.InitializingSessionForDeserialization);

         //
         // Put the deserialized object in the list.
         //
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticNonServer(OID_Long,this);
         }

         SetParentsAfterDeserialization();
      }

      #endregion IDeserializationCallback Members

      /// <summary>
      /// Creates a new instance of a PatternFeature object in the SPI Adapter..
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeature(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PatternFeature()
      {
         // Unlike the constructors with initial values, this one opens no TransactionScope; the
         // server builds the object from its own defaults through Create and the reply is loaded
         // the same way.
         using (new Log4NetRuntimeContextScope("PatternFeature()"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PatternFeature()");
            }

            // Retry counter for this constructor, advanced only by the helper calls below.
            int numberOfRetryAttempts = 0;
            lock (LockObject)
            {
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // LoadData takes the OID and every value from the server reply, so nothing
                        // is set locally before the server has answered.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     // Communication and socket failures are retried under the helper's control,
                     // while other exceptions are logged and rethrown below.
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     Logger.DoLog(
                        "PatternFeature(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Creates a new instance of a PatternFeature object in the SPI Adapter..
      /// </summary>
      /// <param name="session">Session on which to create the new object.</param>
      public PatternFeature(Session session)
      : base(session)
      {
         // Session-bound version of the parameterless constructor: no transaction scope, server
         // defaults through Create, and everything done on the session given to base(session).
         using (new Log4NetRuntimeContextScope("PatternFeature(ProxyArch.Session session)"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PatternFeature()");
            }

            int numberOfRetryAttempts = 0;
            lock (LockObject)
            {
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // The reply is loaded into this proxy and registered in the cache of the
                        // given session.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     Logger.DoLog(
                        "PatternFeature(ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Wraps edgel-free or full data already fetched as part of a parent, so no server call is
      /// made here.
      /// </summary>
      internal PatternFeature(BE.PatternFeature data, IObject parent, Session session)
      : base(session)
      {
         // The second argument is true here and false in the other internal constructors; the
         // parent is set before LoadData and is used again for the sub-object cache registration
         // below.
         SetParent(parent, true, true);
         LoadData(data);
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Same as the constructor above but also records the association id, which
      /// OnUpdatedAssociation later sends to the server as an int.
      /// </summary>
      internal PatternFeature(BE.PatternFeature data, IObject parent, AssociationId aid, Session session)
      : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);
         // _aid is assigned after LoadData, so nothing inside LoadData sees the new association
         // id.
         _aid = aid;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Builds the proxy from a create notification instead of from data: LoadData is never
      /// called, so the scalar fields start at their defaults (0 for the doubles, Color.Empty for
      /// the color) and change only through update packets.
      /// </summary>
      internal PatternFeature(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      : base(session, notificationCreate)
      {
         SetParent(parent, false, true);

         //
         // Set Object Type first before doing notifications
         //
         UpdateObjectType(ObjectType.PatternFeature);

         // The update part of a create notification is optional; without it every scalar stays at
         // its default until a later update notification arrives.
         if (notificationCreate.NotificationUpdate != null)
         {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
         }

         // The list is created after the update packets are applied and is bound to the edgel
         // association, so ProcessUpdateNotification here must not rely on _fieldEdgels.
         _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
         // From here on each add, remove, clear, swap or move on the list calls the matching
         // handler, which sends the change to the server.
         _fieldEdgels.ListAdding += new ListChangeEvent(OnEdgelsAdding);
         _fieldEdgels.ListRemoving += new ListChangeEvent(OnEdgelsRemoving);
         _fieldEdgels.ListClearing += new ListChangeEvent(OnEdgelsClearing);
         _fieldEdgels.ListSwapping += new ListChangeEvent(OnEdgelsSwapping);
         _fieldEdgels.ListMoving += new ListChangeEvent(OnEdgelsMoving);

         // Marking the object loaded here means LoadData's early return applies to it whenever it
         // is also a resource object.
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Like the notification constructor but with no values at all: the fields keep their
      /// defaults until a notification or LoadData arrives, and the association id is kept for
      /// OnUpdatedAssociation.
      /// </summary>
      internal PatternFeature(IObject parent, AssociationId aid, Session session)
      : base(session)
      {
         SetParent(parent, false, true);

         //
         // Set Object Type first before doing notifications
         //
         UpdateObjectType(ObjectType.PatternFeature);

         // List bound to the edgel association with all five change handlers attached, the same
         // setup LoadData uses for non-resource objects.
         _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
         _fieldEdgels.ListAdding += new ListChangeEvent(OnEdgelsAdding);
         _fieldEdgels.ListRemoving += new ListChangeEvent(OnEdgelsRemoving);
         _fieldEdgels.ListClearing += new ListChangeEvent(OnEdgelsClearing);
         _fieldEdgels.ListSwapping += new ListChangeEvent(OnEdgelsSwapping);
         _fieldEdgels.ListMoving += new ListChangeEvent(OnEdgelsMoving);

         _aid = aid;

         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }
      #endregion Constructors

      #region Public Methods 
      /// <summary>
      /// The as-cast yields null for null input or any other data type, and such calls return
      /// without a change or an error.
      /// </summary>
      internal override void LoadDataFromBase(ObjectBase data)
      {
         BE.PatternFeature obj = data as BE.PatternFeature;

         if (obj != null)
         {
            LoadData(obj);
         }
      }

      /// <summary>
      /// Central loader used by the creating constructors, Reload and LoadDataFromBase. It sets the
      /// OID, copies the four values and builds or reconciles the edgel list, all under LockObject.
      /// </summary>
      internal void LoadData(BE.PatternFeature data)
      {
         lock (LockObject)
         {
            // A resource object that is already loaded is never reloaded, so Reload and later data
            // for it leave the local values unchanged.
            if (IsLoaded && IsResourceObject)
            {
               return;
            }

            Logger.DoLog(
               "Loading PatternFeature with OID: {0}",
               data.OID_Long);

            // IsLoaded stays false until the last line, so an exception partway through leaves the
            // object marked as not loaded.
            IsLoaded = false;

            // Negative OIDs are looked up in the session's MapOids; for example a mapping from -5
            // to 1234 rewrites the data object's own OID to 1234 before anything else uses it, and
            // unmapped negative OIDs are kept as they are.
            if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID must be set before base.LoadData and the cache registration, both of which
            // key on OID_Long.
            SetOid(data.OID_Long);

            base.LoadData(data);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            // Values are copied without any version check, unlike update notifications, which go
            // through SetVersionAndUpdate.
            _fieldSizeX = data.SizeX;
            _fieldSizeY = data.SizeY;
            _fieldColor = data.Color;
            _fieldPointPairDistance = data.PointPairDistance;

            // First load: the list is built here and filled from the data; later loads reconcile
            // the existing list in the branches below.
            if (_fieldEdgels == null)
            {
               // A resource object's list has no association id and no change handlers, so edits
               // to it send nothing to the server from this class.
               if (IsResourceObject)
               {
                  _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, false, false);
               }
               else
               {
                  _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
                  _fieldEdgels.ListAdding += new ListChangeEvent(OnEdgelsAdding);
                  _fieldEdgels.ListRemoving += new ListChangeEvent(OnEdgelsRemoving);
                  _fieldEdgels.ListClearing += new ListChangeEvent(OnEdgelsClearing);
                  _fieldEdgels.ListSwapping += new ListChangeEvent(OnEdgelsSwapping);
                  _fieldEdgels.ListMoving += new ListChangeEvent(OnEdgelsMoving);
               }

               // When the data has no edgels the new list is simply left empty.
               if (data.Edgels != null)
               {
                  foreach (BE.PatternFeatureEdgel beObject in data.Edgels)
                  {
                     // Each entry is looked up or created as a non-server object in the session,
                     // tied to the edgel association, and then added through AddInternal, which
                     // the handlers are not attached to in the sense of raising a server call
                     // here.
                     PatternFeatureEdgel o = ObjectInstanceHelper.GetOrCreateNonserver<BE.PatternFeatureEdgel, PatternFeatureEdgel>(SessionInstance, beObject, _fieldEdgels, AssociationId.PatternFeature_m_spEdgels, false);
                     _fieldEdgels.AddInternal(o, -1);
                  }
               }
            }
            else if (data.Edgels != null)
            {
               // Existing list: the helper compares the current proxies with the incoming data and
               // returns proxies keyed by position in data.Edgels, which the loop below reads with
               // its running count.
               System.Collections.Generic.Dictionary<long, PatternFeatureEdgel> newObjectIndexes = CollectionHelper.GetNewIndexesAndObjects<BE.PatternFeatureEdgel, PatternFeatureEdgel>(_fieldEdgels, data.Edgels);
               System.Collections.Generic.List<PatternFeatureEdgel> list = new System.Collections.Generic.List<PatternFeatureEdgel>(data.Edgels.Count);

               int count = 0;
               foreach (BE.PatternFeatureEdgel beObject in data.Edgels)
               {
                  PatternFeatureEdgel o;
                  // Positions found in the dictionary reuse and reload their proxy; the rest are
                  // looked up or created. For example with three incoming edgels and keys 0 and 2,
                  // positions 0 and 2 are reloaded proxies and position 1 comes from
                  // GetOrCreateNonserver.
                  if (newObjectIndexes.ContainsKey(count))
                  {
                     o = newObjectIndexes[count];
                     o.LoadData(beObject);
                  }
                  else
                  {
                     o = ObjectInstanceHelper.GetOrCreateNonserver<BE.PatternFeatureEdgel, PatternFeatureEdgel>(SessionInstance, beObject, _fieldEdgels, AssociationId.PatternFeature_m_spEdgels, false);
                  }
                  list.Add(o);
                  count++;
               }
               // The rebuilt list, in the order of data.Edgels, replaces the list's contents in
               // one internal sync rather than through the add and remove handlers.
               _fieldEdgels.SyncInternal(list);
            }
            else
            {
               // On an existing list, missing edgel data clears it, whereas on a first load
               // missing data just leaves the new list empty.
               _fieldEdgels.ClearInternal();
            }

            // Resource objects are also kept in the session's static non-server cache, the same
            // cache OnDeserialization fills.
            if (IsResourceObject)
            {
               SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
            }

            // The object type and the completion hook are handled before IsLoaded is set, so the
            // hook still sees the object as not loaded.
            UpdateObjectType(ObjectType.PatternFeature);
				OnLoadDataComplete(data);

            IsLoaded = true;
         }
      }

      /// <summary>
      /// Reload the server object from the server.
      /// </summary>
      public override void Reload()
      {
         // Fetches fresh data for this object by OID, parent id and server object id and loads it;
         // for a resource object that is already loaded, LoadData returns at once, so the fetched
         // data is not applied.
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PatternFeature.Reload()");
            }

            int numberOfRetryAttempts = 0;
            lock (LockObject)
            {
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // Same retry pattern as the constructors, but without a transaction scope,
                        // since nothing is changed on the server.
                        var returnObj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(returnObj);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     Logger.DoLog(
                        "PatternFeature.Reload(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }
         }
      }
      #endregion Public Methods

      #region Private Methods 
      /// <summary>
      /// Called by the edgel list when an item is added. It checks that the item belongs to a
      /// compatible session, sends the item's OID to the server inside its own transaction, and
      /// returns -1 in every case. There is no retry loop here, so a communication failure leaves
      /// the handler as an exception.
      /// </summary>
      private long OnEdgelsAdding(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnEdgelsAdding"))
         {
            long oid = -1;

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               // The session check runs inside the scope but before the server call, so a failing
               // check sends nothing and skips Commit.
               ValidateObjectSessionInstances(args.Item);

               lock (LockObject)
               {
                  // The cast throws InvalidCastException when args.Item is not a
                  // PatternFeatureEdgel, and only the item's OID_Long goes to the server, so the
                  // item needs its own OID before it is added.
                  GetChannel().EdgelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PatternFeatureEdgel)args.Item).OID_Long);
               }

               internalTransactionScope.Commit();
            }

            return oid;
         }
      }

      /// <summary>
      /// Called when an item is removed; the server is told the position of the item, not its OID,
      /// and -1 is returned in every case.
      /// </summary>
      private long OnEdgelsRemoving(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnEdgelsRemoving"))
         {
            long oid = -1;

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  // The position is read from Edgels when the event fires, so it depends on the
                  // item still being in the list at that moment.
                  GetChannel().EdgelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Edgels.IndexOf((PatternFeatureEdgel)args.Item));
               }

               internalTransactionScope.Commit();
            }

            return oid;
         }
      }
      
      /// <summary>
      /// Called when the whole list is cleared; one server call covers all items and -1 is
      /// returned.
      /// </summary>
      private long OnEdgelsClearing(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnEdgelsClearing"))
         {
            long oid = -1;

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().EdgelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
               }

               internalTransactionScope.Commit();
            }

            return oid;
         }
      }
      
      /// <summary>
      /// Called when two list entries swap places; Value1 and Value2 are passed to the server
      /// unchanged, and -1 is returned.
      /// </summary>
      private long OnEdgelsSwapping(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnEdgelsSwapping"))
         {
            long oid = -1;

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().EdgelsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
               }

               internalTransactionScope.Commit();
            }

            return oid;
         }
      }
      
      /// <summary>
      /// Called when a list entry moves; Value1 and Value2 go to the server as given, with the same
      /// transaction and lock pattern as the other handlers.
      /// </summary>
      private long OnEdgelsMoving(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnEdgelsMoving"))
         {
            long oid = -1;

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().EdgelsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
               }

               internalTransactionScope.Commit();
            }

            return oid;
         }
      }
      #endregion Private Methods

      #region Public Properties 
      /// <summary>Length of the feature.</summary>
      [RangeValue(0, 1000)]
      [System.ComponentModel.DefaultValue(0)]
      [Documentation("Length of the feature")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SizeX
      {
         get 
         {
            return _fieldSizeX;
         }
         set
         {
            // Setter for the length: compares, calls the server inside a transaction with retries,
            // then records the old value and stores the new one.
            using (new Log4NetRuntimeContextScope("set_double SizeX"))
            {
            //
            // Don't do anything if there is no change...
            //
            if (_fieldSizeX.Equals(value))
            {
               // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting NaN
               // over NaN, or -0.0 over 0.0, returns here without a server call.
               return;
            }

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               // Retry counter for this one property change, advanced only by the helper calls
               // below.
               int numberOfRetryAttempts = 0;
               lock (LockObject)
               {
                  while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                           // The server call comes first; if it throws, neither the rollback log
                           // nor _fieldSizeX changes.
                           GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           // The old value is recorded before the field is overwritten, so a later
                           // Undo can restore it.
                           RollbackManager.Set(_fieldSizeX, PropertyId.PatternFeature_SizeX, this);
                           // The RangeValue attribute is metadata here: this setter sends and
                           // stores the value as given, for example 1500 is passed on unchanged.
                           _fieldSizeX = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                     catch (System.Exception e)
                     {
                        Logger.DoLog(
                           "PatternFeature:double SizeX: Got exception!",
                           Logger.LogLevel.Error,
                           e);
                        throw;
                     }
                  }
               }

               // Commit is reached only when the loop ended without a rethrown exception, after
               // the lock has been released.
               internalTransactionScope.Commit();
            }
            }
         }
      }

      /// <summary>Width of the feature.</summary>
      [RangeValue(0, 1000)]
      [System.ComponentModel.DefaultValue(0)]
      [Documentation("Width of the feature.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SizeY
      {
         get 
         {
            return _fieldSizeY;
         }
         set
         {
            // Setter for the width, following the same compare, server call, rollback record and
            // store order as SizeX.
            using (new Log4NetRuntimeContextScope("set_double SizeY"))
            {
            //
            // Don't do anything if there is no change...
            //
            if (_fieldSizeY.Equals(value))
            {
               // Same Double.Equals rule as SizeX: NaN over NaN and -0.0 over 0.0 count as no
               // change.
               return;
            }

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               int numberOfRetryAttempts = 0;
               lock (LockObject)
               {
                  while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                           // Server first, then rollback record, then the field, so a failed call
                           // leaves the local width untouched.
                           GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldSizeY, PropertyId.PatternFeature_SizeY, this);
                           _fieldSizeY = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                     catch (System.Exception e)
                     {
                        Logger.DoLog(
                           "PatternFeature:double SizeY: Got exception!",
                           Logger.LogLevel.Error,
                           e);
                        throw;
                     }
                  }
               }

               internalTransactionScope.Commit();
            }
            }
         }
      }

      /// <summary>Color of the feature.</summary>
      [Documentation("Color of the feature.")]
      [System.ComponentModel.DefaultValue(null)]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public System.Drawing.Color Color
      {
         get 
         {
            return _fieldColor;
         }
         set
         {
            // Setter for the color, with the same server-first order as the numeric setters.
            using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
            {
            //
            // Don't do anything if there is no change...
            //
            if (_fieldColor.Equals(value))
            {
               // Color.Equals compares name and state as well as the ARGB value, so setting
               // Color.FromArgb(255, 0, 0) over the named Color.Red counts as a change and calls
               // the server.
               return;
            }

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               int numberOfRetryAttempts = 0;
               lock (LockObject)
               {
                  while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                           // The color goes to the server as a System.Drawing.Color value through
                           // its own channel method.
                           GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           // The previous color is recorded before the overwrite, so Undo can cast
                           // it back to System.Drawing.Color.
                           RollbackManager.Set(_fieldColor, PropertyId.PatternFeature_Color, this);
                           _fieldColor = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                     catch (System.Exception e)
                     {
                        Logger.DoLog(
                           "PatternFeature:System.Drawing.Color Color: Got exception!",
                           Logger.LogLevel.Error,
                           e);
                        throw;
                     }
                  }
               }

               internalTransactionScope.Commit();
            }
            }
         }
      }

      /// <summary>Distance of points of each point pair</summary>
      [RangeValue(0, 1000)]
      [System.ComponentModel.DefaultValue(0)]
      [Documentation("Distance of points of each point pair")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double PointPairDistance
      {
         get 
         {
            return _fieldPointPairDistance;
         }
         set
         {
            // Setter for the point-pair distance, same pattern as SizeX.
            using (new Log4NetRuntimeContextScope("set_double PointPairDistance"))
            {
            //
            // Don't do anything if there is no change...
            //
            if (_fieldPointPairDistance.Equals(value))
            {
               // Same Double.Equals rule as the size setters for NaN and signed zero.
               return;
            }

            // Call server to set transaction
            using (TransactionScope internalTransactionScope = new TransactionScope(SessionInstance))
            {
               int numberOfRetryAttempts = 0;
               lock (LockObject)
               {
                  while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        }
                        else
                        {
                           // As with the sizes, the value is not checked against the 0 to 1000
                           // range here before it is sent.
                           GetChannel().set_PointPairDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           // The old distance is recorded only after the server call succeeds, so
                           // a failed call leaves no rollback entry.
                           RollbackManager.Set(_fieldPointPairDistance, PropertyId.PatternFeature_PointPairDistance, this);
                           _fieldPointPairDistance = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                     catch (System.Exception e)
                     {
                        Logger.DoLog(
                           "PatternFeature:double PointPairDistance: Got exception!",
                           Logger.LogLevel.Error,
                           e);
                        throw;
                     }
                  }
               }

               internalTransactionScope.Commit();
            }
            }
         }
      }

      /// <summary>Vector of edgels (point pairs).</summary>
      [Documentation("Vector of edgels (point pairs).")]
      [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
      [Model(true)]
      [CollectionType("PatternFeatureEdgel", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Object,PropertyId.PatternFeatureEdgelCollection_Token1)]
      [PropertyStereoType(PropertyType.Collection)]
      public ListProxy<PatternFeatureEdgel> Edgels
      {
         // Returns the list itself, not a copy; it is null until the list has been built, and
         // edits made through it raise the change handlers that call the server.
         get 
         {
            return _fieldEdgels;
         }
      }

      /// <summary>
      /// This method informs the server of an update to the association.
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         // Tells the server that this object's association changed, sending the association id
         // held in _aid as an int, with the same liveness check and retry loop as the
         // constructors.
         using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PatternFeature.OnUpdatedAssociation()");
            }

            int numberOfRetryAttempts = 0;
            lock (LockObject)
            {
               while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                     }
                     else
                     {
                        // Objects built by constructors that do not take an association id send
                        // whatever _aid already holds.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, e, SessionInstance);
                  }
                  catch (System.Exception e)
                  {
                     Logger.DoLog(
                        "PatternFeature.OnUpdatedAssociation(): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// This method returns the service instance (service channel).
      /// </summary>
      /// <returns>The service instance (channel).</returns>
      private IPatternFeature GetChannel()
      {
         // The channel is looked up by interface name for the current session on every call, so
         // each server call goes through the channel of SessionInstance at that moment.
         return SessionManager.GetChannel<IPatternFeature>("IPatternFeature", SessionInstance);
      }
      #endregion Public Properties

      #region IProxy Members

      object IProxy.GetProxy()
      {
         // Exposes the same channel that this class uses for its own server calls.
         return GetChannel();
      }
      #endregion IProxy Members

      #region Internal Methods 
      internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
      {
                // Create notifications for the edgel association are handled by the list, which
                // adds the new sub-object; every other association goes to the custom hook.
                if (notificationCreate.AID_Int == (int)AssociationId.PatternFeature_m_spEdgels)
                {
                    _fieldEdgels.ProcessCreateNotification(notificationCreate);
                    return;
                }

                OnCustomProcessCreateNotification(notificationCreate);
            }

      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // The list gets the first chance to handle a deletion; the custom hook is asked only when
         // the list reports the OID as not its own.
         if (_fieldEdgels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            return true;
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
      {
            // Packets are applied in order, so when two packets name the same property the later
            // one is applied last, subject to the version check in SetVersionAndUpdate.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int newVersionNumber = notificationUpdatePacket.Version;
                switch((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                case PropertyId.PatternFeature_SizeX:
                    // Unboxing requires NewValue to hold a boxed double; a boxed float or int
                    // throws InvalidCastException.
                    SetVersionAndUpdate<double>(PropertyId.PatternFeature_SizeX, newVersionNumber, ref _fieldSizeX, (double)notificationUpdatePacket.NewValue);
                    break;
                case PropertyId.PatternFeature_SizeY:
                    SetVersionAndUpdate<double>(PropertyId.PatternFeature_SizeY, newVersionNumber, ref _fieldSizeY, (double)notificationUpdatePacket.NewValue);
                    break;
                case PropertyId.PatternFeature_Color:
                    // The color takes ColorValue directly, with no version number and no
                    // SetVersionAndUpdate call, unlike the three double properties.
                    _fieldColor = notificationUpdatePacket.ColorValue;
                    break;
                case PropertyId.PatternFeature_PointPairDistance:
                    SetVersionAndUpdate<double>(PropertyId.PatternFeature_PointPairDistance, newVersionNumber, ref _fieldPointPairDistance, (double)notificationUpdatePacket.NewValue);
                    break;
                default:
                    // Property ids this class does not know are passed to the custom hook instead
                    // of being dropped.
                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                    break;
                }
            }
        }
      #endregion Internal Methods

      #region Object Graph Methods 
      
      /// <summary>Find object for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // The int overload only widens to long and forwards, so both overloads give the same
         // result.
         return FindObject((long)nOid);
      }

      /// <summary>Find object for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject FindObject(long nOid)
      {
         // Public wrapper around InternalFindObject that adds logging; the starting message
         // depends on debug logging, but the result message below is always written.
         IObject obj = null;
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog(
               "Starting PatternFeature[{1}]:FindObject({0})", 
               nOid, 
               OID_Long);
         }
         try
         {
            obj = InternalFindObject(nOid);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.FindObject(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
         finally
         {
            // The finally block runs on exceptions too, where obj is still null, so a failed
            // search also logs that no object was found before the exception continues.
            if (obj != null)
            {
               Logger.DoLog(
                  "PatternFeature[{2}].FindObject({0}) found object type: {1}",
                  nOid,
                  obj.GetType().Name,
                  OID_Long);
            }
            else
            {
               Logger.DoLog(
                  "PatternFeature[{1}].FindObject({0}) did not find Object",
                  nOid,
                  OID_Long);
            }
         }

         return obj;
      }

      /// <summary>Find deep for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long)nOid);
      }

      /// <summary>Find deep for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject FindObjectDeep(long nOid)
      {
         // Logging wrapper around InternalFindObjectDeep, with the same start, result and rethrow
         // handling as FindObject.
         using (new Log4NetRuntimeContextScope("FindObjectDeep"))
         {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog(
                  "Starting PatternFeature[{1}]:FindObjectDeep({0})", 
                  nOid, 
                  OID_Long);
            }
            try
            {
               obj = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
               Logger.DoLog(
                  "PatternFeature.FindObjectDeep(): Got exception!",
                  Logger.LogLevel.Error,
                  e);
               throw;
            }
            finally
            {
               if (obj != null)
               {
                  Logger.DoLog(
                     "PatternFeature[{2}].FindObjectDeep({0}) found object type: {1}",
                     nOid,
                     obj.GetType().Name,
                     OID_Long);
               }
               else
               {
                  Logger.DoLog(
                     "PatternFeature[{1}].FindObjectDeep({0}) did not find Object",
                     nOid,
                     OID_Long);
               }
            }

            return obj;
         }
      }

      /// <summary>Gets child server objects for InternalIObject interface.</summary>
      /// <param name="bOnlyIncludeLoaded">If true, only include loaded objects.</param>
      /// <param name="nHierarchyLevel">The hierarchy level of the object.</param>
      /// <param name="dictServerObjects">Objects found that are server objects.</param>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
         {
            // The null check comes before the try block, so the finally block that reads
            // dictServerObjects.Count can rely on a non-null dictionary.
            if (dictServerObjects == null)
            {
               throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog(
                  "Starting PatternFeature[{2}]:GetChildServerObjects({0},{1})", 
                  bOnlyIncludeLoaded, 
                  nHierarchyLevel,
                  OID_Long);
            }
            try
            {
               // The hierarchy level is passed through unchanged here;
               // InternalGetChildServerObjects increments it before searching children.
               InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
               Logger.DoLog(
                  "PatternFeature.GetChildServerObjects(): Got exception!",
                  Logger.LogLevel.Error,
                  e);
               throw;
            }
            finally
            {
               // The count covers every entry in the dictionary, including any the caller put in
               // before this call.
               Logger.DoLog(
                  "PatternFeature[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                  bOnlyIncludeLoaded,
                  nHierarchyLevel,
                  OID_Long,
                  dictServerObjects.Count);
            }
         }
      }

      /// <summary>Gets child sub objects for InternalIObject interface.</summary>
      /// <param name="childObjects">Objects found that are child sub objects of the object..</param>
      public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
      {
         // Rejects null before any work, so InternalGetChildSubObjects never sees a null list when
         // called through here.
         if (childObjects == null)
         {
            throw new ArgumentNullException("childObjects");
         }

         try
         {
            InternalGetChildSubObjects(childObjects);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.GetChildSubObjects(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }

      /// <summary>Find server object for InternalIObject interface.</summary>
      /// <param name="nServerObjectId">Server Object Id of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }

      /// <summary>Find server object for InternalIObject interface.</summary>
      /// <param name="nServerObjectId">Server Object Id of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject FindServerObject(long nServerObjectId)
      {
         // Logging wrapper around InternalFindServerObject, which never matches this object
         // itself, only the edgel list and the custom hook.
         IObject obj = null;
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog(
               "Starting PatternFeature[{1}]:FindServerObject({0})", 
               nServerObjectId, 
               OID_Long);
         }
         try
         {
            obj = InternalFindServerObject(nServerObjectId);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.FindServerObject(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
         finally
         {
            if (obj != null)
            {
               Logger.DoLog(
                  "PatternFeature[{2}].FindServerObject({0}) found object type: {1}",
                  nServerObjectId,
                  obj.GetType().Name,
                  OID_Long);
            }
            else
            {
               Logger.DoLog(
                  "PatternFeature[{1}].FindServerObject({0}) did not find Object",
                  nServerObjectId,
                  OID_Long);
            }
         }

         return obj;
      }

      /// <summary>Is referenced in hierarchy for InternalIObject interface.</summary>
      /// <param name="nOid">Object id to look for.</param>
      /// <returns>True if the object is found in the object hierarchy.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long)nOid);
      }

      /// <summary>Is referenced in hierarchy for InternalIObject interface.</summary>
      /// <param name="nOid">Object id to look for.</param>
      /// <returns>True if the object is found in the object hierarchy.</returns>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         // Logging wrapper; the result message in finally is written even when the search throws,
         // in that case reporting false.
         using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
         {
            bool bFound = false;
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog(
                  "Starting PatternFeature[{1}]:IsReferencedInHierarchy({0})", 
                  nOid, 
                  OID_Long);
            }

            try
            {
               bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
               Logger.DoLog(
                  "PatternFeature.IsReferencedInHierarchy(): Got exception!",
                  Logger.LogLevel.Error,
                  e);
               throw;
            }
            finally
            {
               Logger.DoLog(
                  "PatternFeature[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                  nOid,
                  bFound,
                  OID_Long);
            }

            return bFound;
         }
      }
      #endregion Object Graph Methods
      #region IUndo Members

      /// <summary>
      /// Restores one recorded property value into its field without calling the server. Only the
      /// first UndoProperty of the operation is read, and ids not handled here go to OnCustomUndo.
      /// </summary>
      void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
      {
         UndoProperty undoProperty = operation[0];
         PropertyId id = undoProperty.Id;
         object value = undoProperty.Value;
         switch (id)
         {
         case PropertyId.PatternFeature_SizeX:
            // The log shows the current field value and the value being restored.
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
            object swapVar_1 = _fieldSizeX;
            // The recorded value must be a boxed double, as stored by the SizeX setter through
            // RollbackManager, or the cast throws.
            _fieldSizeX = (double)value;
            value = swapVar_1;
            break;
         case PropertyId.PatternFeature_SizeY:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
            object swapVar_2 = _fieldSizeY;
            _fieldSizeY = (double)value;
            value = swapVar_2;
            break;
         case PropertyId.PatternFeature_Color:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
            object swapVar_3 = _fieldColor;
            // The recorded value must be a boxed System.Drawing.Color, as stored by the Color
            // setter.
            _fieldColor = (System.Drawing.Color)value;
            value = swapVar_3;
            break;
         case PropertyId.PatternFeature_PointPairDistance:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPointPairDistance + "] Orig Value = [" + value + "].", "Undo");
            object swapVar_4 = _fieldPointPairDistance;
            _fieldPointPairDistance = (double)value;
            value = swapVar_4;
            break;
         default:
            // Property ids outside these four are handed to the custom undo hook.
            value = OnCustomUndo(id, value);
            break;
         }
      }


      #endregion

      #region Internal Find Methods

      /// <summary>Internal find object for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((long)nOid);
      }
      
      /// <summary>Internal find object for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject InternalFindObject(long nOid)
      {
         try
         {
            // Search order is this object, then the edgel list itself, then the items inside it,
            // then the custom hook; the first match wins.
            if (OID_Long == nOid)
            {
               return this;
            }

            IObject objFound = null;
            if (_fieldEdgels != null)
            {
               if (_fieldEdgels.OID_Long == nOid)
               {
                  return _fieldEdgels;
               }
               else
               {
                  // The list searches its own items, so an edgel anywhere in the list is found
                  // here.
                  objFound = ((InternalIObject)_fieldEdgels).InternalFindObject(nOid);
                  if (objFound != null)
                  {
                     return objFound;
                  }
               }
            }

            // Reached only when neither this object nor the list matched, so the hook can only add
            // matches, never override an earlier one.
            objFound = OnInternalFindObject(nOid);
            return objFound;
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalFindObject(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }
      
      /// <summary>Internal find object deep for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((long)nOid);
      }
      
      /// <summary>Internal find object deep for InternalIObject interface.</summary>
      /// <param name="nOid">Oid of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            // Same order as InternalFindObject, with the list searched through its deep variant.
            if (OID_Long == nOid)
            {
               return this;
            }

            IObject objFound = null;
            if (_fieldEdgels != null)
            {
               if (_fieldEdgels.OID_Long == nOid)
               {
                  return _fieldEdgels;
               }
               else
               {
                  objFound = ((InternalIObject)_fieldEdgels).InternalFindObjectDeep(nOid);
                  if (objFound != null)
                  {
                     return objFound;
                  }
               }
            }

            objFound = OnInternalFindObjectDeep(nOid);
            return objFound;
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalFindObjectDeep(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }

      /// <summary>Internal find server object for InternalIObject interface.</summary>
      /// <param name="nServerObjectId">Server Object Id of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long)nServerObjectId);
      }
      
      /// <summary>Internal find server object for InternalIObject interface.</summary>
      /// <param name="nServerObjectId">Server Object Id of the object to find.</param>
      /// <returns>Object if found or null.</returns>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            // Starts with the list, since this object is not itself a server object and is never
            // returned here.
            IObject objFound = null;
            if (_fieldEdgels != null)
            {
               objFound = ((InternalIObject)_fieldEdgels).InternalFindServerObject(nServerObjectId);
               if (objFound != null)
               {
                  return objFound;
               }
            }

            objFound = OnInternalFindServerObject(nServerObjectId);
            return objFound;
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalFindServerObject(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }

      /// <summary>Internal get child server objects for InternalIObject interface.</summary>
      /// <param name="bOnlyIncludeLoaded">If true, only include loaded objects.</param>
      /// <param name="nHierarchyLevel">The hierarchy level of the object.</param>
      /// <param name="dictServerObjects">Objects found that are server objects.</param>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // The increment changes only the local copy; for example a call with level 2 searches
            // the list and the hook with level 3 while the caller's value stays 2.
            nHierarchyLevel++;

            if (_fieldEdgels != null)
            {
               // A resource list is skipped, so server objects under it are not collected from
               // here.
               if (!_fieldEdgels.IsResourceObject)
               {
                  ((InternalIObject)_fieldEdgels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
               }
            }

            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalGetChildServerObjects(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }
      
      /// <summary>Internal get child sub objects for InternalIObject interface.</summary>
      /// <param name="childObjects">Objects found that are child sub objects of the object.</param>
      public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
      {
         try
         {
            // This object is added before its children, so in the result a parent always comes
            // before the edgels added for it.
            childObjects.Add(this);

            if (_fieldEdgels != null)
            {
               // Resource and named lists are left out, so their items are not collected as child
               // sub-objects of this object.
               if (!_fieldEdgels.IsResourceObject && !_fieldEdgels.IsNamedObject)
               {
                  ((InternalIObject)_fieldEdgels).InternalGetChildSubObjects(childObjects);
               }
            }

            OnInternalGetChildSubObjects(childObjects);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalGetChildSubObjects(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }

      /// <summary>Internal is referenced in hierarchy for InternalIObject interface.</summary>
      /// <param name="nOid">Object id to look for.</param>
      /// <returns>True if the object is found in the object hierarchy.</returns>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long)nOid);
      }
      
      /// <summary>Internal is referenced in hierarchy for InternalIObject interface.</summary>
      /// <param name="nOid">Object id to look for.</param>
      /// <returns>True if the object is found in the object hierarchy.</returns>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // Returns true at the first match: this object, the list, any object inside the list,
            // and finally the custom hook.
            if (OID_Long == nOid)
            {
               return true;
            }

            if (_fieldEdgels != null)
            {
               if (_fieldEdgels.OID_Long == nOid)
               {
                  return true;
               }
               else
               {
                  if (((InternalIObject)_fieldEdgels).InternalIsReferencedInHierarchy(nOid))
                  {
                     return true;
                  }
               }
            }

            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (System.Exception e)
         {
            Logger.DoLog(
               "PatternFeature.InternalIsReferencedInHierarchy(): Got exception!",
               Logger.LogLevel.Error,
               e);
            throw;
         }
      }
      #endregion Internal Find Methods
   }
}
