using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchB  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchI  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyTypes  = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   
   #pragma warning disable CS0618
   [Serializable] 
   public sealed class PrinterFiducialInfoType : ProxyArchB.NonServerObjectBase, ProxyArchI.IProxy, ProxyArchI.IUndo , System.Runtime.Serialization.IDeserializationCallback
   {
      private FiducialType _fieldFiducialType;    
      private double _fieldAngle;  
      private readonly ProxyArch.Objects.Coupler _fieldFiducialTypeId = new ProxyArch.Objects.Coupler();
      
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
      {
         // Deserialized instances have no session of their own and are attached to the session
         // that is currently initializing for deserialization.
         this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
         if (this._session != null && this.IsResourceObject == true)
         {
            // A resource object is registered in the static cache so it can be found by OID after
            // deserialization.
            this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
         }
         base.SetParentsAfterDeserialization();
      }
      
      /// <summary>
      /// Default constructor.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterFiducialInfoType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterFiducialInfoType()
      {
         using (new Log4NetRuntimeContextScope("PrinterFiducialInfoType()"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrinterFiducialInfoType()");
            }

            int nRetries = 0;
            lock (LockObject)
            {
               // Each pass either loads the data and breaks, or lets ForceCheckAlive or
               // HandleCommunicationError advance nRetries. If the limit is reached the
               // constructor returns without error and the object is not loaded.
               while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // While the session is initializing, calls are attempted even if the service
                     // is marked not alive.
                     if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                     }

                     // Other exceptions are logged and rethrown without a retry.
                     LoadData(GetChannel().Create()); 
                     this.SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException commExceptions)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
                  }
                  catch (SocketException sockEx)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
                  }
                  catch (Exception Ex)
                  {
                     Logger.DoLog("PrinterFiducialInfoType(): Got exception!", Logger.LogLevel.Error, Ex);
                     throw;
                  }
               }
            }
         } 
      }
     
      /// <summary>
      /// Default constructor that explicitly specifies Session to use.
      /// </summary>
      public PrinterFiducialInfoType(ProxyArch.Objects.Session session) : 
         base (session)
      {
         using (new Log4NetRuntimeContextScope(@"PrinterFiducialInfoType(ProxyArch.Session session)"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrinterFiducialInfoType()");
            }

            int nRetries = 0;
            lock (LockObject)
            {
               while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // Same retry rules as the parameterless constructor; a run that uses up all
                     // retries leaves the object unloaded and raises no error.
                     if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                     }

                     LoadData(GetChannel().Create()); 
                     this.SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException commExceptions)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
                  }
                  catch (SocketException sockEx)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
                  }
                  catch (Exception Ex)
                  {
                     Logger.DoLog(@"PrinterFiducialInfoType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, Ex);
                     throw;
                  }
               }
            }
         }
      }
      

   
   /// <summary>
      /// This constructor is used internally to create the object from Contracts.Data.
      /// </summary>
      internal PrinterFiducialInfoType(As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType data, ProxyArchI.IObject parent, ProxyArch.Objects.Session session) : base(session)
      {
         // The two boolean flags differ from the association-id constructor, which passes false
         // for the first one.
         base.SetParent(parent, true, true);
         LoadData(data);
         base.AddToServerObjectSubObjectCache(parent);
      }
      

      
      /// <summary>
      /// This constructor is used internally to create the object from Contracts.Data.
      /// It includes an association id.
      /// </summary>
      internal PrinterFiducialInfoType(As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType data, ProxyArchI.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
      {
         base.SetParent(parent, false, true);
         LoadData(data);
         _aid = aid;
         base.AddToServerObjectSubObjectCache(parent);
      }
   

      /// <summary>
      /// This constructor is used internally to create an object from NotificationCreateSubObject notification.
      /// </summary>
      internal PrinterFiducialInfoType(ProxyArchI.IObject parent, As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session): base(session, notificationCreate)
      {
         base.SetParent(parent, false, true);
         base.UpdateObjectType(ProxyTypes.ObjectType.PrinterFiducialInfoType);

         // A create notification may arrive with its property values; when the update is missing
         // the fields keep their defaults and the object is still marked loaded.
         if (notificationCreate.NotificationUpdate != null)
         {
             ProcessUpdateNotification(notificationCreate.NotificationUpdate); 
         }
         IsLoaded = true;
         base.AddToServerObjectSubObjectCache(parent);
      }
      
     
      
      /// <summary>
      /// This constructor is used internally to create an object from EnumNonServerObjectChildSubObject.
      /// </summary>
      internal PrinterFiducialInfoType(ProxyArchI.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
      {
         base.SetParent(parent, false, true);
         base.UpdateObjectType(ProxyTypes.ObjectType.PrinterFiducialInfoType);
         _aid = aid;
          
         // Marked loaded without any data; the fields keep their defaults until a reload or update
         // notification.
         IsLoaded = true;
          base.AddToServerObjectSubObjectCache(parent);
      }
      
   
      /// <summary>
      /// This method is used internally to add the proxy based information of the object
      /// from the appropriate contracts data object. This method is generally
      /// used for bulk queries (getting more than one object).
      /// </summary>
      /// <param name="data">This parameter contains the data to initialize this object.</param>
      internal override void LoadDataFromBase(As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         // Data of any other type is silently ignored.
         As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType dataCast = data as As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType;
         if (dataCast != null)
         {
            this.LoadData(dataCast);
         }
      }
      
      /// <summary>
      /// This method is internally used to add the proxy based information of the object
      /// from the appropriate contracts data object.
      /// </summary>
      /// <param name="data">This parameter contains the data to initialize this object.</param>
      internal void LoadData(As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType data)
      {
         lock (LockObject)
         {
            // A resource object that is already loaded keeps its current state; incoming data is
            // ignored so deserialized resource data is not overwritten.
            if (IsLoaded == true && IsResourceObject == true)
            {
               return; // skip loading serialized data for resource managers
            }
            Logger.DoLog(@"Loading PrinterFiducialInfoType with OID: {0}", data.OID_Long);
            // IsLoaded stays false while fields are being replaced and is set back to true only at
            // the end; if any step throws, the object is left marked as not loaded.
            IsLoaded = false;
            // A negative OID that the session has mapped is swapped for its mapped value before it
            // is stored, so later lookups and cache entries use that value rather than the
            // negative one.
            if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
            }
            SetOid(data.OID_Long);
            base.LoadData(data);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            
            _fieldAngle = data.Angle;
            // Only the OID is stored here; the FiducialType object itself is created lazily on
            // first access.
            _fieldFiducialTypeId.SetOID(data.FiducialType_Long, this.SessionInstance);
            // The cached reference is cleared so the FiducialType getter resolves it again from
            // the coupler OID that was just set, instead of returning an object for the previous
            // OID.
            _fieldFiducialType = null;
            if (IsResourceObject == true)
            {
               this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            UpdateObjectType(ProxyTypes.ObjectType.PrinterFiducialInfoType);
            this.OnLoadDataComplete(data);
            IsLoaded = true;
         }
      }
      
      /// <summary>
      /// This method reloads the data of the object ignoring unsaved changes in the current proxy.
      /// </summary>
      public override void Reload()
      {
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrinterFiducialInfoType.Reload()");
            }

            int nRetries = 0;
            lock (LockObject)
            {
               // Unsaved local changes are overwritten by the server data. When retries run out,
               // the old values remain and no error is raised.
               while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                     }

                     As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     this.LoadData(data); 
                     this.SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException commExceptions)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
                  }
                  catch (SocketException sockEx)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
                  }
                  catch (Exception Ex)
                  {
                     Logger.DoLog("PrinterFiducialInfoType.Reload(): Got exception!", Logger.LogLevel.Error, Ex);
                     throw;
                  }
               }
            }
         }
      }
      
   
    /// <summary>
    /// FiducialType : Reference to FiducialType
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",@"Siemens.SiplacePro.Framework")]
    [System.ComponentModel.DefaultValue(null)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
   public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType FiducialType
   {
      get
      {
         using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"get_ProxyBiz.FiducialType FiducialType"))
         {
            try
            {
               // Resolved on first read and cached; when the coupler holds no OID this returns
               // null.
               if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded == true)
               {
                  _fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
               }
               return _fieldFiducialType;
            }
            catch (System.Exception exc)
            {
               Logger.DoLog(@"PrinterFiducialInfoType:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, exc);
               throw;
            }
         }
      }
      set
      {
         using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_ProxyBiz.FiducialType FiducialType"))
         {
            // Nothing is sent when the value equals the current reference, or when no reference is
            // held and null is assigned, so no server call or undo entry is created for a no-op.
            if (_fieldFiducialType != null && _fieldFiducialType.Equals(value) == true || 
                _fieldFiducialTypeId.IsLoaded == false && value == null)
            {
               return;
            }
            // Runs before the transaction opens, so an object from another session is refused
            // before any server call is made.
            ValidateObjectSessionInstances(value);
            
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               int nRetries = 0;
               lock (LockObject)
               {
                  while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                           continue;
                        }

                        if (value != null)
                        {
   
                           // The server is updated first; the local OID, undo entry and field
                           // change only after the call returns, so a failed call leaves local
                           // state untouched and the retry loop can repeat it.
                           GetChannel().set_FiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                           _fieldFiducialTypeId.SetOID(value.OID_Long, this.SessionInstance);
                           // The old reference is recorded for undo before it is overwritten; the
                           // same order is needed in the null branch.
                           RollbackManager.Set(_fieldFiducialType, ProxyTypes.PropertyId.PrinterFiducialInfoType_FiducialTypeRef, this);
                           _fieldFiducialType = value;
                        }
                        else
                        {
   
                           // Clearing uses a different channel method than assignment, passing a
                           // null long rather than an OID.
                           GetChannel().set_FiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));
                           // OID 0 marks the coupler as holding no reference in this class.
                           _fieldFiducialTypeId.SetOID(0, this.SessionInstance);
                           RollbackManager.Set(_fieldFiducialType, ProxyTypes.PropertyId.PrinterFiducialInfoType_FiducialTypeRef, this);
                           _fieldFiducialType = null;
                        }
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException commExceptions)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
                     }
                     catch (SocketException sockEx)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
                     }
                     catch (Exception Ex)
                     {
                        Logger.DoLog("PrinterFiducialInfoType:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                     }
                  }
               }
               // Reached even when the retries are used up without success, because the loop then
               // simply ends; only non-communication exceptions skip the commit, since they
               // propagate.
               transactionScope.Commit();
            }
         }
      }
   }
   
    /// <summary>
    /// Angle : angle in radians
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 6.284)]
    [System.ComponentModel.DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
   public double Angle
   {
      get
      {
         return _fieldAngle; 
      }
      set
      {
         using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_double Angle"))
         {
            // Uses double.Equals, so assigning the same value is a no-op, and NaN counts as equal
            // to NaN.
            if (_fieldAngle.Equals(value))
            {
               return;
            }
          
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               int nRetries = 0;
               lock (LockObject)
               {
                  while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                           continue;
                        }

                        // The server is updated before the undo record and field change so a
                        // failed call leaves the local angle unchanged; the range in the attribute
                        // is not checked here.
                        GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        RollbackManager.Set(_fieldAngle, ProxyTypes.PropertyId.PrinterFiducialInfoType_Angle, this);
                        _fieldAngle = value;
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException commExceptions)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
                     }
                     catch (SocketException sockEx)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
                     }
                     catch (Exception Ex)
                     {
                        Logger.DoLog("PrinterFiducialInfoType:double Angle: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                     }
                  }
               }
               transactionScope.Commit();
            }
         }
      }
   }
    /// <summary>
   /// Called when the association with this object changes.
   /// </summary>
   protected override void OnUpdatedAssociation()
   {
      using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PrinterFiducialInfoType.OnUpdatedAssociation()");
         }

         int nRetries = 0;
         lock (LockObject)
         {
            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                  {
                     ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                     continue;
                  }

                  // ServerObjectId is passed in both the first and third positions, and the
                  // association id is sent as an int.
                  GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid); 
                  this.SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (CommunicationException commExceptions)
               {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, commExceptions, SessionInstance);
               }
               catch (SocketException sockEx)
               {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);                    
               }
               catch (Exception Ex)
               {
                  Logger.DoLog("PrinterFiducialInfoType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, Ex);
                  throw;
               }
            }
         }
      }
   }

   /// <summary>
   /// Gets the channel to the server.
   /// </summary>
   /// <returns>The channel to the server.</returns>
   private IPrinterFiducialInfoType GetChannel()
   {
      return ProxyArch.Objects.SessionManager.GetChannel<IPrinterFiducialInfoType>("IPrinterFiducialInfoType", SessionInstance);
   }

   /// <summary>
   /// Gets the channel as an object type.
   /// </summary>
   /// <returns>The channel.</returns>
   object ProxyArchI.IProxy.GetProxy()
   {
       return GetChannel();
   }
   
   
   /// <summary>
   /// This method processes the NotificationCreateSubObject notification.
   /// </summary>
   /// <param name="notificationCreate">This parameter contains the NotificationCreateSubObject to process.</param>
   internal override void ProcessCreateNotification(As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
   {
      // There are no built-in sub-object associations, so every create notification is passed to
      // the custom hook.
      ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
      switch (aid)
      {
      default:
         OnCustomProcessCreateNotification(notificationCreate);
         break;
      }
   }

   /// <summary>
   /// This method processes the NotificationDeleteSubObject notification.
   /// If the notification is handled successfully it will return True.
   /// If the notification is not handled it will return False.
   /// </summary>
   /// <param name="nDeleteSubObjectOid">This parameter contains the Oid of the sub object being deleted.</param>
   internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
   {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
   }
   
   /// <summary>
   /// This method processes the NotificationUpdate notification.
   /// </summary>
   /// <param name="notificationUpdate">This parameter contains the NotificationUpdate to process.</param>
   internal override void ProcessUpdateNotification(As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
   {
      // Packets are applied in order, so a later packet for the same property wins. Unknown
      // property ids go to the custom hook.
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
         int version = packet.Version;
         switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
         {
            case ProxyTypes.PropertyId.PrinterFiducialInfoType_FiducialTypeRef:
               // NewValue must unbox to long and, for the angle, to double; any other boxed type
               // throws InvalidCastException.
               SetVersionAndUpdateReference<FiducialType>(ProxyTypes.PropertyId.PrinterFiducialInfoType_FiducialTypeRef, version, ref _fieldFiducialType, _fieldFiducialTypeId, (long)packet.NewValue);
               break;
            case ProxyTypes.PropertyId.PrinterFiducialInfoType_Angle:
               SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterFiducialInfoType_Angle, version, ref _fieldAngle, (double)packet.NewValue);
               break;
            default:
               OnCustomProcessUpdateNotification(packet);
               break;
         }
      }
   }


   

   /// <summary>
   /// This method finds the object given an OID.
   /// To search subobjects, please use FindObjectDeep.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject FindObject(int nOid)
   {
      return FindObject((long)nOid);
   }

   /// <summary>
   /// This method finds the object given an OID.
   /// To search subobjects, please use FindObjectDeep.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject FindObject(long nOid)
   {
      ProxyArchI.IObject foundObject = null;
      if (Logger.IsDebugEnabled)
      {
         Logger.DoLog("Starting PrinterFiducialInfoType[{1}]:FindObject({0})", nOid, this.OID_Long);
      }

      try
      {
         foundObject = InternalFindObject(nOid);
      }
      catch (Exception Ex)
      {
         // The finally block still logs the outcome (not found) before the exception propagates.
         Logger.DoLog("PrinterFiducialInfoType.FindObject(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
      finally
      {
         if (foundObject != null)
         {
            Logger.DoLog("PrinterFiducialInfoType[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
         }
         else
         {
            Logger.DoLog("PrinterFiducialInfoType[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
         }
      }

      return foundObject;
   } 

   /// <summary>
   /// This method searches the instance and its subobjects for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject FindObjectDeep(int nOid)
   {
      return FindObjectDeep((long)nOid);
   }

   /// <summary>
   /// This method searches the instance and its subobjects for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject FindObjectDeep(long nOid)
   {
      using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
      {
         ProxyArchI.IObject foundObject = null;
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PrinterFiducialInfoType[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
         }

         try
         {
            foundObject = InternalFindObjectDeep(nOid);
         }
         catch (Exception Ex)
         {
            Logger.DoLog("PrinterFiducialInfoType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            if (foundObject != null)
            {
               Logger.DoLog("PrinterFiducialInfoType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
            }
            else
            {
               Logger.DoLog("PrinterFiducialInfoType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
            }
         }

         return foundObject;
      }
   }

   /// <summary>
   /// This method performs the server side opeartion for built-in relationships.
   /// </summary>
   /// <param name="bOnlyIncludeLoaded">This parameter is true if only loaded objects are to be included in the results; otherwise false.</param>
   /// <param name="nHierarchyLevel">This parameter contains the current hierarchy level.</param>
   /// <param name="dictServerObjects">This parameter contains the objects found in the search.</param>
   public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchB.ServerObjectBase, int> dictServerObjects)
   {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
         if (dictServerObjects == null)
         {
            throw new ArgumentNullException("dictServerObjects");
         }
   
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PrinterFiducialInfoType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
         }
   
         try
         {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);   
         }
         catch (Exception Ex)
         {
            Logger.DoLog("PrinterFiducialInfoType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            // The count includes any entries the caller had already put in the dictionary.
            Logger.DoLog("PrinterFiducialInfoType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
         }
      }
   }
   
   /// <summary>
   /// This method returns all child objects which are non-server.
   /// </summary>
   /// <param name="childObjects">This parameter contains the list of objects to be returned.</param>
   public override void GetChildSubObjects(List<ProxyArchI.IObject> childObjects)
   {
      if (childObjects == null)
      {
         throw new ArgumentNullException("childObjects");
      }
   
      try
      {
         InternalGetChildSubObjects(childObjects);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method searches the instance for the object Id.
   /// </summary>
   /// <param name="nServerObjectId">This parameter specifies what object Id to search for.</param>
   /// <returns>This retrun value gives the object matching the object Id. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject FindServerObject(int nServerObjectId)
   {
      return FindServerObject((long)nServerObjectId);
   }

   /// <summary>
   /// This method searches the instance for the object Id.
   /// </summary>
   /// <param name="nServerObjectId">This parameter specifies what object Id to search for.</param>
   /// <returns>This retrun value gives the object matching the object Id. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject FindServerObject(long nServerObjectId)
   {
      ProxyArchI.IObject serverObject = null;
   
      if (Logger.IsDebugEnabled)
      {
         Logger.DoLog("Starting PrinterFiducialInfoType[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
      }

      try
      {
         serverObject = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.FindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
      finally
      {
         if (serverObject != null)
         {
            Logger.DoLog("PrinterFiducialInfoType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, this.OID_Long);
         }
         else
         {
            Logger.DoLog("PrinterFiducialInfoType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
         }
      }

      return serverObject;
   } 

   /// <summary>
   /// This method determines if the OID is referenced by a relationship.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>If the OID is referenced by a subobject; otherwise false.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override bool IsReferencedInHierarchy(int nOid)
   {
      return IsReferencedInHierarchy((long)nOid);
   }

   /// <summary>
   /// This method determines if the OID is referenced by a relationship.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>If the OID is referenced by a subobject; otherwise false.</returns>
   public override bool IsReferencedInHierarchy(long nOid)
   {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
         bool referencedInHierarchy = false;
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting PrinterFiducialInfoType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
         }

         try
         {
            referencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception Ex)
         {
            Logger.DoLog("PrinterFiducialInfoType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            Logger.DoLog("PrinterFiducialInfoType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referencedInHierarchy, this.OID_Long);
         }
   
         return referencedInHierarchy;
      }
   }

   /// <summary>
   /// This method is called by the undo/rollback manager to undo changes on the object.
   /// Please do not call it manually.
   /// </summary>
   /// <param name="operation">This parameter contains the operation to undo.</param>
   void ProxyArchI.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
   {
      // Only the first property in the operation is undone.
      ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
      ProxyTypes.PropertyId propertyId = undoProperty.Id;
      
      object oriValue = undoProperty.Value;
      switch (propertyId)
      {
         case ProxyTypes.PropertyId.PrinterFiducialInfoType_FiducialTypeRef:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldFiducialType?.ToString()) + "] Orig Value = [" + (oriValue != null ? oriValue.ToString() : null) + "].", "Undo");
            // The current value is saved so it can be swapped with the original. oriValue is
            // reassigned but never used after the switch.
            FiducialType tempFiducialType = _fieldFiducialType;
            _fieldFiducialType = (FiducialType)oriValue;
            if (_fieldFiducialType != null)
            {
               // The coupler OID is kept in step with the restored reference: 0 when that
               // reference is null.
               _fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, this.SessionInstance);
            }
            else
            {
               _fieldFiducialTypeId.SetOID(0, this.SessionInstance);
            }
            oriValue = tempFiducialType;
            break;
         case ProxyTypes.PropertyId.PrinterFiducialInfoType_Angle:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (oriValue != null ? oriValue.ToString() : null) + "].", "Undo");
            object tmpAngle = _fieldAngle;
            // Throws if the recorded value is not a boxed double.
            _fieldAngle = (double) oriValue;
            oriValue = tmpAngle;
            break;
         default:
            oriValue = OnCustomUndo(propertyId, oriValue);
            break;
      }
   }
   
   /// <summary>
   /// This method searches the instance for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject InternalFindObject(int nOid)
   {
      return InternalFindObject((long)nOid);
   }

   /// <summary>
   /// This method searches the instance for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject InternalFindObject(long nOid)
   {
      try
      {
         if (this.OID_Long == nOid)
         {
            return this;
         }
   
         return OnInternalFindObject(nOid);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method searches the instance and its subobjects for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject InternalFindObjectDeep(int nOid)
   {
      return InternalFindObjectDeep((long)nOid);
   }

   /// <summary>
   /// This method searches the instance and its subobjects for the specified OID.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>This retrun value gives the object matching the OID. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject InternalFindObjectDeep(long nOid)
   {
      try
      {
         ProxyArchI.IObject foundObject = null;
         if (this.OID_Long == nOid)
         {
            return this;
         }
   
         // Loads the referenced FiducialType on demand so that the deep search can descend into
         // it.
         if (this._fieldFiducialType == null && this._fieldFiducialTypeId.IsLoaded == true)
         {
            this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
         }
         if (this._fieldFiducialType != null)
         {
            if (this._fieldFiducialType.OID_Long == nOid)
            {
               return (ProxyArchI.IObject)this._fieldFiducialType;
            }
            foundObject = ((ProxyArchI.InternalIObject)this._fieldFiducialType).InternalFindObjectDeep(nOid);
            if (foundObject != null)
            {
               return foundObject;
            }
         }
   
         foundObject = OnInternalFindObjectDeep(nOid);
   
         return foundObject;
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method searches the instance for the object Id.
   /// </summary>
   /// <param name="nServerObjectId">This parameter specifies what object Id to search for.</param>
   /// <returns>This retrun value gives the object matching the object Id. It will return null if object is not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override ProxyArchI.IObject InternalFindServerObject(int nServerObjectId)
   {
      return InternalFindServerObject((long)nServerObjectId);
   }

   /// <summary>
   /// This method searches the instance for the object Id.
   /// </summary>
   /// <param name="nServerObjectId">This parameter specifies what object Id to search for.</param>
   /// <returns>This retrun value gives the object matching the object Id. It will return null if object is not found.</returns>
   public override ProxyArchI.IObject InternalFindServerObject(long nServerObjectId)
   {
      try
      {
         // Only the coupler OID is compared, so a match is found even before the reference has
         // been loaded; it is created here on demand.
         if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
         {
            if (_fieldFiducialType == null)
            {
               _fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
            }
            Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
            return _fieldFiducialType;
         }

         return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method performs the server side opeartion for built-in relationships.
   /// </summary>
   /// <param name="bOnlyIncludeLoaded">This parameter is true if only loaded objects are to be included in the results; otherwise false.</param>
   /// <param name="nHierarchyLevel">This parameter contains the current hierarchy level.</param>
   /// <param name="dictServerObjects">This parameter contains the objects found in the search.</param>
   public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchB.ServerObjectBase, int> dictServerObjects)
   {
      try
      {
         // The referenced object and anything under it are recorded one level deeper than the
         // caller.
         nHierarchyLevel++;
         // With bOnlyIncludeLoaded true, a reference that was never resolved is skipped rather
         // than fetched.
         if (bOnlyIncludeLoaded == false && this._fieldFiducialType == null && this._fieldFiducialTypeId.IsLoaded == true)
         {
            this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
         }
         if (this._fieldFiducialType != null && this._fieldFiducialType.IsServerObject == true)
         {
            // An object that is already present keeps the level at which it was first found, but
            // its children are still visited.
            if (dictServerObjects.ContainsKey((ProxyArchB.ServerObjectBase)this._fieldFiducialType) == false)
            {
               dictServerObjects.Add((ProxyArchB.ServerObjectBase)this._fieldFiducialType, nHierarchyLevel);
            }
            ((ProxyArchI.InternalIObject)this._fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }

         OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method returns all child objects which are non-server.
   /// </summary>
   /// <param name="childObjects">This parameter contains the list of objects to be returned.</param>
   public override void InternalGetChildSubObjects(List<ProxyArchI.IObject> childObjects)
   {
      try
      {
         // Adds this object itself; the custom hook may add more.
         childObjects.Add((ProxyArchI.IObject)this);
         OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }

   /// <summary>
   /// This method determines if the OID is referenced by a relationship.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>If the OID is referenced by a subobject; otherwise false.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override bool InternalIsReferencedInHierarchy(int nOid)
   {
      return InternalIsReferencedInHierarchy((long)nOid);
   }

   /// <summary>
   /// This method determines if the OID is referenced by a relationship.
   /// </summary>
   /// <param name="nOid">This parameter specifies what OID to search for.</param>
   /// <returns>If the OID is referenced by a subobject; otherwise false.</returns>
   public override bool InternalIsReferencedInHierarchy(long nOid)
   {
      try
      {
         if (this.OID_Long == nOid)
         {
            return true;
         }
   
         // Unlike the deep find, this never resolves an unloaded reference, so a reference known
         // only by its OID is not reported here.
         if (this._fieldFiducialType != null)
         {
            if (this._fieldFiducialType.OID_Long == nOid)
            {
               return true;
            }
            if (((ProxyArchI.InternalIObject)this._fieldFiducialType).InternalIsReferencedInHierarchy(nOid))
            {
               return true;
            }
   
         }
   
         return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception Ex)
      {
         Logger.DoLog("PrinterFiducialInfoType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
         throw;
      }
   }
   }
   #pragma warning restore CS0618
}
