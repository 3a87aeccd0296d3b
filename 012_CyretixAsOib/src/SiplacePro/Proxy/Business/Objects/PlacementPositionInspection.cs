#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Contract = Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    
    /// <summary>
    /// Represents an object which defines the parameters for an automatic inspection of the placement position.
    /// </summary>
    [System.Serializable()]
    public sealed class PlacementPositionInspection : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {   
        #region Constructors 
        /// <summary>
        /// <c>PlacementPositionInspection</c> constructor
        /// </summary>
        /// <param name="dLength">Length of the inspection area in [mm].</param>
        /// <param name="dWidth">Width of the inspection area in [mm].</param>
        /// <param name="dOffsetX">Offset in X of the inspection area, relative to the placement position in [mm].</param>
        /// <param name="dOffsetY">Offset in Y of the inspection area, relative to the placement position in [mm].</param>
        /// <param name="bOmit">If omit is set, the inspection will be skipped.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
         public PlacementPositionInspection(Nullable<double> dLength, Nullable<double> dWidth, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bOmit) 
         {     
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                // Every remote call in this class uses this retry shape. ForceCheckAlive and
                // HandleCommunicationError get the counter by ref, so they can move it and shorten
                // or end the loop. The loop stops at the first success (break) or when the counter
                // reaches MaxNumberOfRetryAttempts.
                for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
                {
                    try
                    {
                        // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                        if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                        {
                            //force check for alive
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                            // Skipping to the next attempt does not touch the server. Whatever
                            // ForceCheckAlive did to nAttemptCount decides whether another attempt
                            // follows.
                            continue;
                        }

                        //check if this is a subobject and get data
                        Contract.Data.Business.Objects.PlacementPositionInspection data = new Contract.Data.Business.Objects.PlacementPositionInspection();
                        // Only arguments that are not null are copied. A null argument leaves the
                        // contract object's own value for that field in the create request.
                        if (dLength != null)
                        {
                            data.Length = (double)dLength;
                        }
                        if (dWidth != null)
                        {
                            data.Width = (double)dWidth;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = (double)dOffsetX;
                        }
                        if (dOffsetY != null)
                        {
                            data.OffsetY = (double)dOffsetY;
                        }
                        if (bOmit != null)
                        {
                            data.Omit = (bool)bOmit;
                        }


                        // The server builds the object from the initial data, and the returned
                        // data is loaded locally. The returned data also supplies the OID.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        
                        //Everything OK mark service as alive
                        SessionInstance.IsServiceAlive = true;
                        // Once a call succeeds the service counts as alive, so later calls skip
                        // the ForceCheckAlive branch until something sets the flag back to false.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit): Got exception!", Logger.LogLevel.Error, exc);
                        // Only CommunicationException and SocketException are retried. Any other
                        // exception is logged and rethrown at once, which leaves the transaction
                        // uncommitted.
                        throw;
                    }
                }
                // Commit is reached only when the loop ends without an exception escaping it.
                transaction.Commit();
            }

         }

        /// <summary>
        /// <c>PlacementPositionInspection</c> constructor
        /// </summary>
        /// <param name="dLength">Length of the inspection area in [mm].</param>
        /// <param name="dWidth">Width of the inspection area in [mm].</param>
        /// <param name="dOffsetX">Offset in X of the inspection area, relative to the placement position in [mm].</param>
        /// <param name="dOffsetY">Offset in Y of the inspection area, relative to the placement position in [mm].</param>
        /// <param name="bOmit">If omit is set, the inspection will be skipped.</param>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        public PlacementPositionInspection(Nullable<double> dLength, Nullable<double> dWidth, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bOmit, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
         {      
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
                {
                    try
                    {
                        // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                        if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                        {
                            //force check for alive
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                            continue;
                        }

                        //check if this is a subobject and get data
                        Contract.Data.Business.Objects.PlacementPositionInspection data = new Contract.Data.Business.Objects.PlacementPositionInspection();
                        if (dLength != null)
                        {
                            data.Length = (double)dLength;
                        }
                        if (dWidth != null)
                        {
                            data.Width = (double)dWidth;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = (double)dOffsetX;
                        }
                        if (dOffsetY != null)
                        {
                            data.OffsetY = (double)dOffsetY;
                        }
                        if (bOmit != null)
                        {
                            data.Omit = (bool)bOmit;
                        }


                        LoadData(GetChannel().CreateWithInitialData(data));
                        
                        //Everything OK mark service as alive
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transaction.Commit();
            }

         }

        /// <summary>
        /// Called when an object has been deserialized.
        /// </summary>
        /// <param name="sender">Specified the source that initiates the event.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object belongs to the session reserved for deserialization, not to
            // the session it was serialized from.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            #region BULLETPROOFING
            // A deserialized resource object is registered again in the session's static
            // non-server cache under its OID.
            if (this._session != null)
                if (this.IsResourceObject == true)
                    this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            #endregion

            // Parent links are rebuilt last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }
         
        /// <summary>
        /// <c>PlacementPositionInspection</c> constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection()
         {  
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection()");   
               for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     // Unlike the data-taking constructors, this one runs without a
                     // TransactionScope.
                     LoadData(GetChannel().Create());
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection(): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

         }
        
        /// <summary>
        /// <c>PlacementPositionInspection</c> constructor
        /// </summary>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        public PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
             : base(session)
         {  
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection()");   
               for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     LoadData(GetChannel().Create());
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

         }

        /// <summary>
        /// Internal constructor of the <c>PlacementPositionInspection</c> class which is used by the <c>SessionManager</c> class.
        /// </summary>
        /// <param name="data">Contains all the data for initializing the proxy object.</param>
        /// <param name="parent">Specifies the parent object.</param>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        internal PlacementPositionInspection(Contract.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
         {  
            // The parent is set before LoadData, so the parent link is already in place while the
            // data is loaded.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration in the parent's cache comes after LoadData because LoadData assigns the
            // OID through SetOid.
            this.AddToServerObjectSubObjectCache(parent);
         }
         
        /// <summary>
        /// Internal constructor of the <c>PlacementPositionInspection</c> class which is used by the <c>SessionManager</c> class.
        /// </summary>
        /// <param name="data">Contains all the data for initializing the proxy object.</param>
        /// <param name="parent">Specifies the parent object.</param>
        /// <param name="aid">Specifies the to parent associated <c>AssociationId</c>.</param>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        internal PlacementPositionInspection(Contract.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
         {  
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set only by the constructors that take an AssociationId.
            // OnUpdatedAssociation sends it to the server as an int.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
         }
         
        /// <summary>
        /// Internal constructor of the <c>PlacementPositionInspection</c> class which is used by the Notification Interface.
        /// </summary>
        /// <param name="parent">Specifies the parent object.</param>
        /// <param name="notificationCreate">Contains the data needed for the creation process</param>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Contract.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
         {  
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PlacementPositionInspection);

            // The update packets only touch the scalar fields, through the switch in
            // ProcessUpdateNotification, or go to the custom hook. So they can be applied before
            // the CameraBlobs dictionary exists.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);


            //Collections
              List<Boolean> collTempDictionaryModifiers = new List<bool>();
              collTempDictionaryModifiers.Add(false);
              collTempDictionaryModifiers.Add(false);
              // This dictionary is always a non-resource one with an AssociationId and all three
              // handlers. The notification paths never build the resource variant that LoadData
              // can build.
              _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob>(this.SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, collTempDictionaryModifiers);
              _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
              _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
              _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);

            
            // This path marks the object loaded without calling LoadData. Its fields hold only
            // what the update packets set, and its collection starts empty.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
         }

        /// <summary>
        /// Internal constructor of the <c>PlacementPositionInspection</c> class which is used by the Notification Interface.
        /// </summary>
        /// <param name="parent">Specifies the parent object.</param>
        /// <param name="aid">Specifies the to parent associated <c>AssociationId</c>.</param>
        /// <param name="session">Reference to a <c>Session</c> object.</param>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
         {  
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PlacementPositionInspection);
            //Collections
              List<Boolean> collTempDictionaryModifiers = new List<bool>();
              collTempDictionaryModifiers.Add(false);
              collTempDictionaryModifiers.Add(false);
              _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob>(this.SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, collTempDictionaryModifiers);
              _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
              _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
              _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
            _aid = aid;
            // No data comes with this constructor: scalar fields keep their defaults, the
            // collection starts empty, and the object is still marked loaded.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
         }


        
        /// <summary>
        /// Handles a load data call to the base object
        /// </summary>
        /// <param name="data">data object with information from the server</param>
        internal override void LoadDataFromBase(Contract.Data.Architecture.BaseClasses.ObjectBase data) 
        {
            // Data of any other type is ignored without an error.
            Contract.Data.Business.Objects.PlacementPositionInspection objData = data as Contract.Data.Business.Objects.PlacementPositionInspection;
            if (null != objData)
                LoadData(objData);
        }
        /// <summary>
        /// Wraps the data from a PlacementPositionInspection object
        /// </summary>
        /// <param name="data">data object with information from the server</param>
        internal void LoadData(Contract.Data.Business.Objects.PlacementPositionInspection data)
        {
               // The whole load, fields and collection alike, runs under LockObject, so two
               // concurrent loads cannot interleave their updates.
               lock (LockObject)
               {

                   // A resource object that is already loaded is never reloaded. Later LoadData
                   // calls, including those from Reload, return here without touching its fields
                   // or collection.
                   if (IsLoaded && IsResourceObject) return;
                   // The OID logged here is the one received, before any mapping below.
                   Logger.DoLog("Loading PlacementPositionInspection with OID: {0}", data.OID_Long);
                   // IsLoaded stays false for the whole load and becomes true again only at the
                   // end, after OnLoadDataComplete.
                   IsLoaded = false;
                   // A negative OID that the session already has a mapping for is swapped for the
                   // mapped OID before SetOid. The swap writes into the caller's data object, so
                   // that object carries the mapped OID afterwards. A negative OID with no mapping
                   // passes through unchanged.
                   if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                   {
                       data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                   }
                   // The OID is fixed before base.LoadData and before the cache registration, so
                   // both see the final OID.
                   SetOid(data.OID_Long);

                   //update base
                   base.LoadData(data);

                   //adding to new obj cache
                   SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);


                   //Fields
                   _fieldLength = data.Length;
                   // The fields are assigned directly, not through the property setters, so
                   // loading never calls the server and records nothing for rollback.
                   _fieldWidth = data.Width;
                   _fieldOffsetX = data.OffsetX;
                   _fieldOffsetY = data.OffsetY;
                   _fieldOmit = data.Omit;
                   
                   //Collections
                   
              if (_fieldCameraBlobs == null)
              {
                  List<Boolean> collDictionaryModifiers = new List<bool>();
                  collDictionaryModifiers.Add(false);
                  collDictionaryModifiers.Add(false);
                  // A resource object's dictionary gets no AssociationId and no change handlers,
                  // so changes to it are never forwarded to the server by OnCameraBlobsAdding,
                  // OnCameraBlobsRemoving or OnCameraBlobsClearing. Only the non-resource branch
                  // wires those handlers.
                  if (this.IsResourceObject)
                  {
                      _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob>(this.SessionInstance, this, false, collDictionaryModifiers);
                  }
                  else
                  {
                      _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob>(this.SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, collDictionaryModifiers);
                      _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
                      _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
                      _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
                  }
                // On the first load, null blob data simply leaves the new dictionary empty.
                if (data.CameraBlobs_Int != null)
                {
                    foreach(KeyValuePair<KeyValuePair<Contract.Data.Business.Objects.CameraType,int>,Contract.Data.Business.Objects.CameraBlob> IDictEntry in data.CameraBlobs_Int)
                    {
                        Contract.Data.Business.Objects.CameraType tmpObjCameraBlobsKey1 = IDictEntry.Key.Key;
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType objCameraBlobsKey1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contract.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(this.SessionInstance, tmpObjCameraBlobsKey1);
                        // The second key part arrives as an int and is cast straight to
                        // BlobVisionType. C# does not check the range of such a cast, so an int
                        // with no matching member is kept as an unnamed enum value.
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType objCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)IDictEntry.Key.Value;
                        Contract.Data.Business.Objects.CameraBlob tmpObjCameraBlobsValue = IDictEntry.Value;
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob objCameraBlobsValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contract.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(this.SessionInstance, tmpObjCameraBlobsValue, _fieldCameraBlobs, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);

                        // Index -1 is passed for every entry built on the first load.
                        _fieldCameraBlobs.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(objCameraBlobsKey1, objCameraBlobsKey2), objCameraBlobsValue, -1);
                      
                    }                    
                }
              }
              else
              {
                 if (data.CameraBlobs_Int != null)
                 {   
                     // The keys to remove are taken before any additions. They are the keys
                     // present locally but absent from the incoming data, so entries added in the
                     // loop below can never be among them.
                     List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey(ref _fieldCameraBlobs, data.CameraBlobs_Int);

                    foreach(KeyValuePair<KeyValuePair<Contract.Data.Business.Objects.CameraType,int>,Contract.Data.Business.Objects.CameraBlob> IDictEntry in data.CameraBlobs_Int)
                    {
                        Contract.Data.Business.Objects.CameraType serverObjCameraBlobsKey1 = IDictEntry.Key.Key;
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType objCameraBlobsKey1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contract.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(this.SessionInstance, serverObjCameraBlobsKey1);
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType objCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)IDictEntry.Key.Value;
                        Contract.Data.Business.Objects.CameraBlob serverObjCameraBlobsValue = IDictEntry.Value;
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob objCameraBlobsValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contract.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(this.SessionInstance, serverObjCameraBlobsValue, _fieldCameraBlobs, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);

                        KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> objCameraBlobsKey = new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(objCameraBlobsKey1, objCameraBlobsKey2);
                        // An entry whose key already exists is left in place and not replaced.
                        // Only keys that are new to the local dictionary are added here.
                        if (!_fieldCameraBlobs.ContainsKey(objCameraBlobsKey))
                        {
                            _fieldCameraBlobs.AddInternal(objCameraBlobsKey, objCameraBlobsValue, -1);
                        }
                    }                    

                    // Removals run after the additions. For example, local keys {A, B} and
                    // incoming keys {B, C} give C added first and A removed last, leaving {B, C}.
                    foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> itemToBeRemoved in itemsToBeRemoved)
                    {
                        _fieldCameraBlobs.RemoveInternal(itemToBeRemoved);
                    }
                 }
                 else
                 {  
                    // Null incoming blob data on an already built dictionary means empty: every
                    // local entry is dropped.
                    _fieldCameraBlobs.ClearInternal();
                 }
              }     
      
                 #region BULLETPROOFING
                 // A resource object is registered again in the static non-server cache on every
                 // load that gets this far.
                 if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                 #endregion

                 UpdateObjectType(ObjectType.PlacementPositionInspection);

                 OnLoadDataComplete(data);
                 // IsLoaded is set only after OnLoadDataComplete has run. If anything above
                 // throws, the object stays marked as not loaded.
                 IsLoaded = true;
              }
        }

        /// <summary>
        /// Reloads the object from the server
        /// </summary>
        public override void Reload()
        {
         if(Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection.Reload()");
               for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     // Reload addresses the object by OID, parent id and server object id. The
                     // result is loaded through LoadData, so an already loaded resource object
                     // does not change.
                     Contract.Data.Business.Objects.PlacementPositionInspection data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                     
                     LoadData(data);

                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

        }
    #endregion
        
        #region Events
                                
        /// <summary>
        /// Contains the handling of the add event for the Collection CameraBlobs.
        /// </summary>
        /// <param name="sender">Specifies the source that initiates the event.</param>
        /// <param name="args">Contains the arguments of the collection changed event.</param>
        private long OnCameraBlobsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long noid = -1;

            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
            // args.Key must be a KeyValuePair of CameraType and BlobVisionType, and args.Value
            // must be a CameraBlob, or the casts throw before anything reaches the server.
            KeyValuePair<CameraType,BlobVisionType> oKVP = (KeyValuePair<CameraType,BlobVisionType>)args.Key;
            // Only the add path checks the key and value against this object's session. Remove and
            // clear skip this check.
            ValidateObjectSessionInstances(oKVP.Key);
            ValidateObjectSessionInstances(args.Value);
            // The key is sent as the camera type's OID plus the enum's int value, and the blob is
            // sent by its OID.
            GetChannel().CameraBlobs_IntAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, oKVP.Key.OID_Long, (int)oKVP.Value, ((CameraBlob)args.Value).OID_Long );
            transaction.Commit();
            }

            // This handler always returns -1. No OID comes back from the add call.
            return noid;
        }

        /// <summary>
        /// Contains the handling of the remove event for the Collection CameraBlobs.
        /// </summary>
        /// <param name="sender">Specifies the source that initiates the event.</param>
        /// <param name="args">Contains the arguments of the collection changed event.</param>
        private long OnCameraBlobsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long noid = -1;

            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
            KeyValuePair<CameraType,BlobVisionType> oKVP = (KeyValuePair<CameraType,BlobVisionType>)args.Key;
            GetChannel().CameraBlobs_IntRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, oKVP.Key.OID_Long, (int)oKVP.Value );
            transaction.Commit();
            }

            // This handler always returns -1.
            return noid;
        }

        /// <summary>
        /// Contains the handling of the clear event for the Collection CameraBlobs.
        /// </summary>
        /// <param name="sender">Specifies the source that initiates the event.</param>
        /// <param name="args">Contains the arguments of the collection changed event.</param>
        private long OnCameraBlobsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long noid = -1;

            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
            GetChannel().CameraBlobs_IntClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId );
            transaction.Commit();
            }

            // This handler always returns -1.
            return noid;
        }

        #endregion Events
        
        #region Fields
        
        /// <summary>Length of the inspection area in [mm].</summary>
        private double _fieldLength;
        /// <summary>Width of the inspection area in [mm].</summary>
        private double _fieldWidth;
        /// <summary>Offset in X of the inspection area, relative to the placement position in [mm].</summary>
        private double _fieldOffsetX;
        /// <summary>Offset in Y of the inspection area, relative to the placement position in [mm].</summary>
        private double _fieldOffsetY;
        /// <summary>If omit is set, the inspection will be skipped.</summary>
        private bool _fieldOmit;

        //Collections
        /// <summary>Contains the data, which was taught at the station.</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob> _fieldCameraBlobs;
       #endregion
       
    
       #region type explicit Interface Implementation
    
       object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
       {
          // The proxy handed out here is the service channel itself, not this object.
          return GetChannel();
       }
    
       #endregion
    #region Notification Implementation
    /// <summary>
    /// Handles a CreateObject notification
    /// </summary>
    /// <param name="notificationCreate">Contains the data for the creation process</param>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
        AssociationId aid = (AssociationId)notificationCreate.AID_Int;
        // Create notifications for the CameraBlobs association go to the dictionary. Every other
        // association goes to the custom hook.
        if ( aid == AssociationId.PlacementPositionInspection_m_spCameraBlobs)
        {
            // This relies on _fieldCameraBlobs being set. Every constructor either builds it or
            // calls LoadData, and LoadData builds it on the first load.
            _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
            return;
        }
        else
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }
    }
    
    // Handles a delete sub object notification
    /// <summary>
    /// Handles a DeleteObject notification
    /// </summary>
    /// <param name="nDeleteSubObjectOid">OID of the subobject which is to deleted</param>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {   
        // The dictionary gets the first chance to claim a deleted sub object. The custom hook runs
        // only when the dictionary reports false.
        if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }

        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    /// <summary>
    /// Handles an UpdateObject notification
    /// </summary>
    /// <param name="notificationUpdate">Contains the data of the updated object</param>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
        //search for changed fields
        foreach (Contract.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
        {
            // The packet version goes along with each value so that SetVersionAndUpdate can decide
            // whether to apply it.
            int newVersion = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
                case PropertyId.PlacementPositionInspection_Length:
                  // packet.NewValue is unboxed, so it must hold exactly a boxed double. A boxed
                  // int or float here throws InvalidCastException rather than converting.
                  SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Length, newVersion, ref _fieldLength, (double)packet.NewValue);
                  break;
                case PropertyId.PlacementPositionInspection_Width:
                  SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Width, newVersion, ref _fieldWidth, (double)packet.NewValue);
                  break;
                case PropertyId.PlacementPositionInspection_OffsetX:
                  SetVersionAndUpdate(PropertyId.PlacementPositionInspection_OffsetX, newVersion, ref _fieldOffsetX, (double)packet.NewValue);
                  break;
                case PropertyId.PlacementPositionInspection_OffsetY:
                  SetVersionAndUpdate(PropertyId.PlacementPositionInspection_OffsetY, newVersion, ref _fieldOffsetY, (double)packet.NewValue);
                  break;
                case PropertyId.PlacementPositionInspection_Omit:
                  // As with the doubles, NewValue must be a boxed bool for this unboxing to
                  // succeed.
                  SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Omit, newVersion, ref _fieldOmit, (bool)packet.NewValue);
                  break;
                default:
                   // Property ids not handled by this class are passed to the custom hook, not
                   // ignored.
                   OnCustomProcessUpdateNotification(packet);
                   break;
            }
        }
    }
    #endregion
    #region ClientToServerMethods

   #region Find
    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
        // Widening int to long is lossless, so this overload and the long overload find the same
        // objects.
        return FindObject((long)nOid);
    }

    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject FindObject(long nOid)
    {      	
        IObject retVal = null;

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObject({0})", nOid, this.OID_Long);
        try
        {
            retVal = InternalFindObject(nOid);
            return retVal;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.FindObject(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
        finally
        {
            // The outcome is logged in finally, so a search that throws is also logged as "did not
            // find", next to the error entry.
            if (retVal != null)
            {
                Logger.DoLog("PlacementPositionInspection[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
            }
            else
            {
                Logger.DoLog("PlacementPositionInspection[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
            }
        }
    }
        
    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy (does also search in subObjects of subObjects)
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
        return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy (does also search in subObjects of subObjects)
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject FindObjectDeep(long nOid)
    {      	
        IObject retVal = null;

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
        try
        {
            retVal = InternalFindObjectDeep(nOid);

            return retVal;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
        finally
        {
            if (retVal != null)
            {
                Logger.DoLog("PlacementPositionInspection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
            }
            else
            {
                Logger.DoLog("PlacementPositionInspection[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
            }
        }
    }
    
    /// <summary>
    /// Gets all child objects in this container
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If true include only all child objects in this container which are already loaded.</param>
    /// <param name="nHierarchyLevel">the current number of the level we are askin for a sub object</param>
    /// <param name="dictServerObjects">the dictionary to which the found objects are to be added with the level of hierarchy of the found objects</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
        // The null check comes before logging because the finally block reads
        // dictServerObjects.Count.
        if (dictServerObjects == null)
        {
            throw new ArgumentNullException("dictServerObjects");
        }
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);          
            return;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
        finally
        {
            // The count logged here is the total size of the dictionary, including entries that
            // were there before the call.
            Logger.DoLog("PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
        }
    }

    /// <summary>
    /// Gets all child subobject in this container
    /// </summary>
    /// <param name="childObjects">reference to the list incl. all subobjects of this object</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
        if (childObjects == null)
        {
            throw new ArgumentNullException("childObjects");
        }
        try
        {
            InternalGetChildSubObjects(childObjects);
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }
    
    /// <summary>
    /// Searches the requested server object in this container by using the uniqueservice id
    /// </summary>
    /// <param name="nServerObjectId">The uniqueservice id of the <c>Contract.Data.Architecture.BaseClasses.FoundationServer</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
        return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Searches the requested server object in this container by using the uniqueservice id
    /// </summary>
    /// <param name="nServerObjectId">The uniqueservice id of the <c>Contract.Data.Architecture.BaseClasses.FoundationServer</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject FindServerObject(long nServerObjectId)
    {      	
        IObject retVal = null;

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
        try
        {
            retVal = InternalFindServerObject(nServerObjectId);
           	
            return retVal;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
        finally
        {
            if (retVal != null)
            {
                Logger.DoLog("PlacementPositionInspection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long);
            }
            else
            {
                Logger.DoLog("PlacementPositionInspection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
            }
        }
    }

    /// <summary>
    /// Generic IObjectEqualityComparer this</summary>
    /// <returns>Oid if referenced in hierarchy; otherwise -1</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
        return IsReferencedInHierarchy((long)nOid);
    }


    /// <summary>
    /// Generic IObjectEqualityComparer this</summary>
    /// <returns>true if referenced in hierarchy; otherwise false</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
        bool nFoundId = false;
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
        try
        {
           nFoundId = InternalIsReferencedInHierarchy(nOid);
           return nFoundId;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
        finally
        {
            Logger.DoLog("PlacementPositionInspection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, nFoundId,this.OID_Long);
        }
    }
    #endregion
    
    #endregion
    #region AttributesAndProperties
    
    /// <summary>
    /// Gets or sets the value of the property Length
    /// </summary>
    [RangeValue(0, 9999)]
    [DefaultValue(0)]
    [Documentation("Length of the inspection area in [mm].")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Length 
    {
        get 
        {
            return _fieldLength;
        }
        set 
        {
            // double.Equals treats NaN as equal to NaN, unlike ==. Assigning NaN over NaN
            // therefore returns here with no transaction and no server call. Any unchanged value
            // skips the round trip the same way.
            if (_fieldLength.Equals(value) == true)
                return;
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     // The old value is recorded for rollback only after the server call has
                     // returned, and the field changes last. If the call throws, no rollback entry
                     // is written and _fieldLength keeps its old value.
                     RollbackManager.Set(_fieldLength, PropertyId.PlacementPositionInspection_Length, this);
                     _fieldLength = value;
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double Length: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets or sets the value of the property Width
    /// </summary>
    [RangeValue(0, 9999)]
    [DefaultValue(0)]
    [Documentation("Width of the inspection area in [mm].")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Width 
    {
        get 
        {
            return _fieldWidth;
        }
        set 
        {
            if (_fieldWidth.Equals(value) == true)
                return;
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_Width_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     RollbackManager.Set(_fieldWidth, PropertyId.PlacementPositionInspection_Width, this);
                     _fieldWidth = value;
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double Width: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets or sets the value of the property OffsetX
    /// </summary>
    [DefaultValue(0)]
    [Documentation("Offset in X of the inspection area, relative to the placement position in [mm].")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetX 
    {
        get 
        {
            return _fieldOffsetX;
        }
        set 
        {
            if (_fieldOffsetX.Equals(value) == true)
                return;
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     RollbackManager.Set(_fieldOffsetX, PropertyId.PlacementPositionInspection_OffsetX, this);
                     _fieldOffsetX = value;
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double OffsetX: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets or sets the value of the property OffsetY
    /// </summary>
    [DefaultValue(0)]
    [Documentation("Offset in Y of the inspection area, relative to the placement position in [mm].")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetY 
    {
        get 
        {
            return _fieldOffsetY;
        }
        set 
        {
            if (_fieldOffsetY.Equals(value) == true)
                return;
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     RollbackManager.Set(_fieldOffsetY, PropertyId.PlacementPositionInspection_OffsetY, this);
                     _fieldOffsetY = value;
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double OffsetY: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets or sets the value of the property Omit
    /// </summary>
    [DefaultValue(false)]
    [Documentation("If omit is set, the inspection will be skipped.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Omit 
    {
        get 
        {
            return _fieldOmit;
        }
        set 
        {
            if (_fieldOmit.Equals(value) == true)
                return;
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_Omit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Boolean)value);
                     RollbackManager.Set(_fieldOmit, PropertyId.PlacementPositionInspection_Omit, this);
                     _fieldOmit = value;
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:bool Omit: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets the collection CameraBlobs from this <c>PlacementPositionInspection</c> object
    /// </summary>
    [Documentation("Contains the data, which was taught at the station.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1,  ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]
    [CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2,  ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]
    [CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1,  ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<KeyValuePair<CameraType,BlobVisionType>, CameraBlob> CameraBlobs 
    {
        get 
        {
            return _fieldCameraBlobs;
        }
    }

    /// <summary>
    /// Gets or sets the value of the property DisplayLength
    /// </summary>
    [RangeValue(0, 9999)]
    [Documentation("Length of the inspection area in [mm]. if not taught the property returns the length of the component shape")]
    [Model(false)]
    public double DisplayLength 
    {
        get 
        {
            // If the loop runs out of attempts without a break or an exception, the getter returns
            // default(double), which is 0.
            System.Double returnValue = default(System.Double);
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     // DisplayLength is not cached locally. Every read is a server round trip.
                     returnValue = (System.Double)GetChannel().get_DisplayLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                     
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

            return returnValue;
        }
        set 
        {
            // Unlike the model properties, this setter has no equality shortcut, keeps no local
            // copy and records no rollback entry. Every assignment goes to the server.
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_DisplayLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets or sets the value of the property DisplayWidth
    /// </summary>
    [RangeValue(0, 9999)]
    [Documentation("Width of the inspection area in [mm].")]
    [Model(false)]
    public double DisplayWidth 
    {
        get 
        {
            System.Double returnValue = default(System.Double);
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     returnValue = (System.Double)GetChannel().get_DisplayWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                     
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

            return returnValue;
        }
        set 
        {
            // As with DisplayLength, every assignment goes straight to the server, with no local
            // field and no rollback entry.
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_DisplayWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Gets the value of the property TeachDataAvailable
    /// </summary>
    [Model(false)]
    public bool TeachDataAvailable 
    {
        get 
        {
            // If the attempts run out without a break or an exception, false is returned.
            System.Boolean returnValue = default(System.Boolean);
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     returnValue = (System.Boolean)GetChannel().get_TeachDataAvailable_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                     
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:bool TeachDataAvailable: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

            return returnValue;
        }
    }

    /// <summary>
    /// Gets or sets the value of the property Inspect
    /// </summary>
    [Model(false)]
    public bool Inspect 
    {
        get 
        {
            // If the attempts run out without a break or an exception, false is returned.
            System.Boolean returnValue = default(System.Boolean);
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     returnValue = (System.Boolean)GetChannel().get_Inspect_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                     
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

            return returnValue;
        }
        set 
        {
            // Inspect has no local field. The value lives only on the server, and no rollback
            // entry is recorded.
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {                              
            for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     GetChannel().set_Inspect_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Boolean)value);
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

               transaction.Commit();
            }
        }
    }
    #endregion //End AttributesAndProperties
    
    /// <summary>
    /// Called after an association update like a move of a placement or feeder takes place, before AssociationChanged for <c>PlacementPositionInspection</c> is invoked
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
         if(Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementPositionInspection.OnUpdatedAssociation()");
               for( int nAttemptCount = 0; nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts; nAttemptCount += 1 )
               {
                  try
                  {
                     // Check if the SiplacePro service is down and we are not in the SessionInstance constructor
                     if( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false ) )
                     {
                        //force check for alive
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttemptCount);
                        continue;
                     }

                     // The association id goes over the wire as its int value.
                     GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                     
                     //Everything OK mark service as alive
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException commexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, commexc, SessionInstance);
                  }
                  catch(System.Net.Sockets.SocketException socketexc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, socketexc, SessionInstance);
                  }
                  catch (System.Exception exc)
                  {
                     Logger.DoLog("PlacementPositionInspection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               }

    }

    #region AccessChannelFunctions
    /// <summary>
    /// Gets the channel from the <c>SessionManager</c>
    /// </summary>
    private Contract.Service.Business.Objects.IPlacementPositionInspection GetChannel()
    {   
        // The channel is looked up by the interface name string on every call, so this name must
        // match the IPlacementPositionInspection key known to SessionManager.
        return ProxyArch.Objects.SessionManager.GetChannel<Contract.Service.Business.Objects.IPlacementPositionInspection>("IPlacementPositionInspection", this.SessionInstance);
    }

    #endregion
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
        // Only the first property of the undo operation is restored, whatever else the operation
        // holds.
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty propertyToBeRestored = operation[0];
        PropertyId id = propertyToBeRestored.Id;
        object origValue = propertyToBeRestored.Value;
        switch( id )
        {
            case PropertyId.PlacementPositionInspection_Length:
            {
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + origValue + "].", "Undo");
               // The current value is kept before the field takes back the recorded value, so that
               // origValue ends up holding the value being replaced.
               object toBeStored = _fieldLength;
               _fieldLength = (double)origValue;
               origValue = toBeStored;
               break;
            }
            case PropertyId.PlacementPositionInspection_Width:
            {
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + origValue + "].", "Undo");
               object toBeStored = _fieldWidth;
               _fieldWidth = (double)origValue;
               origValue = toBeStored;
               break;
            }
            case PropertyId.PlacementPositionInspection_OffsetX:
            {
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");
               object toBeStored = _fieldOffsetX;
               _fieldOffsetX = (double)origValue;
               origValue = toBeStored;
               break;
            }
            case PropertyId.PlacementPositionInspection_OffsetY:
            {
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");
               object toBeStored = _fieldOffsetY;
               _fieldOffsetY = (double)origValue;
               origValue = toBeStored;
               break;
            }
            case PropertyId.PlacementPositionInspection_Omit:
            {
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
               object toBeStored = _fieldOmit;
               _fieldOmit = (bool)origValue;
               origValue = toBeStored;
               break;
            }
            default:
            {
                // Property ids not handled here go to the custom undo hook, and its return value
                // replaces origValue.
                origValue = OnCustomUndo(id, origValue);    //If this one returns something set the origValue to it
                break;
            }
        }
    }
    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
        return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject InternalFindObject(long nOid)
    {      	
        try
        {
            // An OID equal to this object's own OID matches before the collection is searched.
            if (nOid == this.OID_Long) 
            {
                return this;
            }
           
            IObject returnValue = null;
            //check all collections and contained objects
            if (_fieldCameraBlobs != null)
            {
                // The collection is itself findable by its own OID, ahead of its entries.
                if (_fieldCameraBlobs.OID_Long == nOid)
                {
                    return _fieldCameraBlobs;
                }
                returnValue = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
                if (returnValue != null)
                {
                    return returnValue;
                }
                
            }
           
            // The custom hook is asked only when neither this object nor its collection matches.
            returnValue = OnInternalFindObject(nOid);
            return returnValue;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }
        
    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy (does also search in subObjects of subObjects)
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
        return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Tries to find a <c>OID</c> known as a <c>PlacementPositionInspection</c> object in the <c>PlacementPositionInspection</c> hierarchy (does also search in subObjects of subObjects)
    /// </summary>
    /// <param name="nOid">The <c>OID</c> of the <c>PlacementPositionInspection</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
        try
        {
            IObject returnValue = null;
            if (nOid == this.OID_Long) 
            {
                return this;
            }
            
            //check all collections and contained objects
            if (_fieldCameraBlobs != null)
            {
                if (_fieldCameraBlobs.OID_Long == nOid)
                {
                    return _fieldCameraBlobs;
                }
                returnValue = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
                if (returnValue != null)
                {
                    return returnValue;
                }
            }
            
            returnValue = OnInternalFindObjectDeep(nOid);
            return returnValue;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }

    /// <summary>
    /// Searches the requested server object in this container by using the uniqueservice id
    /// </summary>
    /// <param name="nServerObjectId">The uniqueservice id of the <c>Contract.Data.Architecture.BaseClasses.FoundationServer</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Searches the requested server object in this container by using the uniqueservice id
    /// </summary>
    /// <param name="nServerObjectId">The uniqueservice id of the <c>Contract.Data.Architecture.BaseClasses.FoundationServer</c> object we are looking for</param>
    /// <returns>The requested object or null if the actual object does not know the requested oid</returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
        try
        {
            // This object's own id is never compared here. Only the collection and the custom hook
            // are searched.
            IObject returnValue = null;

            //check all collections and contained objects
            if (_fieldCameraBlobs != null)
            {
                returnValue = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
                if (returnValue != null)
                {
                    return returnValue;
                }
            }
            
            returnValue = OnInternalFindServerObject(nServerObjectId);
            return returnValue;
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }

    /// <summary>
    /// Internal GetChildServerObjects
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If true include only all child objects in this container which are already loaded.</param>
    /// <param name="nHierarchyLevel">the current number of the level we are askin for a sub object</param>
    /// <param name="dictServerObjects">the dictionary to which the found objects are to be added with the level of hierarchy of the found objects</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
        try
        {           
           // Children are recorded one level below the caller. For example, a call with
           // nHierarchyLevel 0 passes 1 to the collection and to the custom hook.
           nHierarchyLevel ++;
            //get DataObjects, too 
            if (_fieldCameraBlobs != null)
            {
                // A resource collection is not searched for child server objects.
                if (!_fieldCameraBlobs.IsResourceObject)
                {
                    ((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
           
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }

    /// <summary>
    /// Internal GetChildSubObjects
    /// </summary>
    /// <param name="childObjects">reference to the list incl. all subobjects of this server object</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
        try
        {
            // This object is always added first, before its collection's entries and before
            // anything the custom hook adds.
            childObjects.Add(this);
            //get DataObjects, too 
            if (_fieldCameraBlobs != null)
            {
                // A collection that is a resource or a named object contributes no sub objects to
                // the list.
                if (!_fieldCameraBlobs.IsResourceObject && !_fieldCameraBlobs.IsNamedObject)
                {
                    ((InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
                }
            }
           
            OnInternalGetChildSubObjects(childObjects);

        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }

    /// <summary>
    /// Generic IObjectEqualityComparer this</summary>
    /// <returns>Oid if referenced in hierarchy; otherwise -1</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Generic IObjectEqualityComparer this</summary>
    /// <returns>true if referenced in hierarchy; otherwise false</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
        try
        {
              // An OID equal to this object's own OID counts as referenced without any further
              // search.
              if (nOid == this.OID_Long)
            	{   
            		return true;
            	}

                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return true;
                    }
                    // The collection's own OID is checked first, then everything the collection
                    // holds.
                    if (((InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
               
              return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception exc)
        {
            Logger.DoLog("PlacementPositionInspection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);            
            throw;
        }
    }
    
}
}
#pragma warning restore 1591
