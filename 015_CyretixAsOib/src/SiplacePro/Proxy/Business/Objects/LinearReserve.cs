using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using ProxyTypes		= Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using ProxyArch         = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
   using ProxyBase         = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using ProxyBiz          = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyInterface    = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;


   [Serializable]
   public sealed class LinearReserve :
       Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
       Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ILinearReserve,
       Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserve,
       ProxyInterface.IObject,
       IDeserializationCallback,
       ProxyInterface.IProxy,
       ProxyInterface.IUndo
   {
       //Member fields
       private bool                    _fieldComponentIsFixed;
       private int                     _fieldID;
       private int                     _fieldCycleTime;
       private double                  _fieldOffsetX;
       private int                     _fieldHeadWaitTime;
       private double                  _fieldOffsetY;
       private FeederOffset            _fieldFeederOffset;
       private readonly ProxyArch.Objects.Coupler _fieldComponentId      = new ProxyArch.Objects.Coupler();
       private Component               _fieldComponent;
       private ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType,VerificationAttribute> _fieldVerificationAttributes;
       private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldReserveType;


       #region Constructors

       // Type A constructors

       /// <summary>
       /// Constructor taking initial property values. To be used when connecting only to one SPI adapter.
       /// </summary>
       [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) " + 
                 "if you are connecting to more than one adapter.")]
       public LinearReserve(int? nID, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LinearReserve")) // using (Using log4net's NDC stacking.)
           {
               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

               // Transaction stuff here
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                   int nTries = 0;
                   // LockObject is held across all retry attempts, so no other call on this object
                   // can run between attempts.
                   lock (LockObject)
                   {
                       //While loop for retry attempts
                       while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                              //The loop ensures we do not check in case it succeeded in attempt #1
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                                 continue;
                              }
                              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();

                              if (nID.HasValue) { data.ID = nID.Value; }
                              if (dOffsetX.HasValue) { data.OffsetX = dOffsetX.Value; }
                              if (dOffsetY.HasValue) { data.OffsetY = dOffsetY.Value; }
                              if (bComponentIsFixed.HasValue) { data.ComponentIsFixed = bComponentIsFixed.Value; }
                              if (nCycleTime.HasValue) { data.CycleTime = nCycleTime.Value; }
                              if (nHeadWaitTime.HasValue) { data.HeadWaitTime = nHeadWaitTime.Value; }

                              // Only values the caller supplied are set on the data object. Null
                              // arguments leave the data object's own defaults in place for the
                              // server.
                              LoadData(GetChannel().CreateWithInitialData(data));
							      // A successful call proves the service is reachable, so the
							      // session flag is set for later calls.
							      SessionInstance.IsServiceAlive = true;
                              break;
                           }
                           catch (CommunicationException ex)
                           {
                               // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                               ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                           }
                           catch (System.Net.Sockets.SocketException ex)
                           {
                               ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                           }
                          // non-communication exceptions just rethrow
                          catch (Exception ex)
                           {
                               Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }//while
                   }//lock
                   transactionScope.Commit();
               }//using
           }//using
       }//constructor

       /// <summary>
       /// Constructor that receives the session object (for the adapter we are connecting to). 
       /// </summary>
       /// <param name="session"></param>
       public LinearReserve(int? nID, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, ProxyArch.Objects.Session session) : base(session)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LinearReserve")) // using (Using log4net's NDC stacking.)
           {
               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

               // Transaction stuff here
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                   int nTries = 0;
                   lock (LockObject)
                   {
                       //While loop for retry attempts
                       while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                       {
                           try
                           {
                               //The loop ensures we do not check in case it succeeded in attempt #1
                               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                               {
                                   ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                                   continue;
                               }
                               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();

                               if (nID.HasValue) { data.ID = nID.Value; }
                               if (dOffsetX.HasValue) { data.OffsetX = dOffsetX.Value; }
                               if (dOffsetY.HasValue) { data.OffsetY = dOffsetY.Value; }
                               if (bComponentIsFixed.HasValue) { data.ComponentIsFixed = bComponentIsFixed.Value; }
                               if (nCycleTime.HasValue) { data.CycleTime = nCycleTime.Value; }
                               if (nHeadWaitTime.HasValue) { data.HeadWaitTime = nHeadWaitTime.Value; }

                               LoadData(GetChannel().CreateWithInitialData(data));
							      SessionInstance.IsServiceAlive = true;
                               break;
                           }
                           catch (CommunicationException ex)
                           {
                               // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                               ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                           }
                           catch (System.Net.Sockets.SocketException ex)
                           {
                               ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                           }
                           // non-communication exceptions just rethrow
                           catch (Exception ex)
                           {
                               Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                               throw;
                           }
                       }//while
                   }//lock
                   transactionScope.Commit();
               }//using
           }//using
       }//constructor

       //
       #region Business Rules Check Methods

       /// <summary>
       /// Validates logic conditions/maintains integrity between RNs
       /// </summary>
       private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
       {
           _fieldOffsetX = dX;
           _fieldOffsetY = dY;
           // In case of failover/service restart, register this object to be reloaded on rollback
           SessionInstance.RequiresReloadOnRollback(this);
       }

       /// <summary>
       /// Validates logic conditions/maintains integrity between RNs
       /// </summary>
       private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset pFeederOffset, 
                    bool bIsFixed)
       {
           BusinessRuleReload();
           return proxyReturn;
       }

       /// <summary>
       /// Validates logic conditions/maintains integrity between RNs
       /// </summary>
       private void OnBusinessRuleCheckSetComponentObject()
       {
           BusinessRuleReload();
       }

       #pragma warning restore 0168, 0169, 0219, 0162

       #endregion

       //Interface IDeserializationCallback
       void IDeserializationCallback.OnDeserialization(Object sender)
       {
          //Set the session to the overall 'Deserialized Session'
          SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);  
       
          // After deserialization the object is re-attached to the shared deserialization session.
          // It goes back into the static cache only if it is a resource object and a session is
          // set.
          if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID_Long, this);
          // Parent links are not restored by deserialization itself and must be re-established
          // here.
          SetParentsAfterDeserialization();
       }

       /// <summary>
       /// Default constructor. To be used when connecting only to one SPI adapter.
       /// </summary>
       [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) " +
                 "if you are connecting to more than one adapter.")]
       public LinearReserve()
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LinearReserve()")) // using (Using log4net's NDC stacking.)
           {
               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve()");

               int nTries = 0;
               lock (LockObject)
               {
                   //While loop for retry attempts
                   while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                       try
                       {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }
                           // These constructors have no transaction scope, unlike the ones taking
                           // initial values. The object is created on the server with default
                           // values only.
                           LoadData(GetChannel().Create());
						      SessionInstance.IsServiceAlive = true;
                        // return leaves the constructor directly once the data is loaded; there is
                        // nothing left to run after the loop.
                        return;
                       }
                       catch (CommunicationException ex)
                       {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                       catch (System.Net.Sockets.SocketException ex)
                       {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                      // non-communication exceptions just rethrow
                       catch (Exception ex)
                       {
                           Logger.DoLog("LinearReserve(): Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                       }
                   }//while
               }//lock
           }//using
       }//constructor   

       /// <summary>
       /// Default constructor that receives the session object (for the adapter we are connecting to).
       /// </summary>
       /// <param name="session"></param>
       public LinearReserve(ProxyArch.Objects.Session session)
           : base(session)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LinearReserve(ProxyArch.Session session)")) // using (Using log4net's NDC stacking.)
           {
               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve()");

               int nTries = 0;
               lock (LockObject)
               {
                   //While loop for retry attempts
                   while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                       try
                       {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                               ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                               continue;
                           }
                           LoadData(GetChannel().Create());
						      SessionInstance.IsServiceAlive = true;
                           return;
                       }
                       catch (CommunicationException ex)
                       {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                       catch (System.Net.Sockets.SocketException ex)
                       {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                       // non-communication exceptions just rethrow
                       catch (Exception ex)
                       {
                           Logger.DoLog("LinearReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                       }
                   }//while
               }//lock
           }//using
       }//constructor

       /// <summary>
       /// Internal constructor, called by other objects that have a one X to L Z association with me
       /// </summary>
       /// <param name="parent">IObject, Parent object of this object (where the relationship originates from)</param>
       internal LinearReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, ProxyInterface.IObject parent, ProxyArch.Objects.Session session) : base(session)
       {      	   
	       //Set parent object
          SetParent(parent, true, true);

		  //Load data into member fields
		  LoadData(data); // 'data' will never be null -- 'if' statement not required

		  //Add to session
		  AddToServerObjectSubObjectCache(parent); // 'parent' will never be null -- 'if' statement not required

       }//constructor

       /// <summary>
       /// Internal constructor, called by other objects that have a L X to L Z association with me
       /// </summary>
       /// <param name="parent">IObject, Parent object of this object (where the relationship originates from)</param>
       internal LinearReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, ProxyInterface.IObject parent,
           Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
           : base(session)
       {
         //Set parent object
         SetParent(parent, false, true);

		   //Load data into member fields
		   LoadData(data); // 'data' will never be null -- 'if' statement not required

          //Set the AID, we need it to determine how to handle the updated association..
          _aid = aid;

		   //Add to session
         AddToServerObjectSubObjectCache(parent); // 'parent' will never be null -- 'if' statement not required
       }//constructor

       /// <summary>
       /// Internal constructor, called by other objects that have a one X to L Z association with me
       /// </summary>
       /// <param name="parent">IObject, Parent object of this object (where the relationship originates from)</param>
       /// <param name="notificationCreate">NotificationCreateSubObject, Notification from server containing object information</param>
       internal LinearReserve(ProxyInterface.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
           : base(session, notificationCreate)
       {
           //Set parent object
           SetParent(parent, false, true);

		   //Set the ObjectType of this object...
		   UpdateObjectType(ProxyTypes.ObjectType.LinearReserve);

		   //Process any 'update' notifications that may have been sent incase we were not in time to receive them...
           if (notificationCreate.NotificationUpdate != null)
           {
               // Update notifications can reach the server before this object exists on the
               // client, so any bundled with the create are applied now, before the object is
               // marked loaded.
               ProcessUpdateNotification(notificationCreate.NotificationUpdate);
           }

             //Construct non-server objects (All associations need to be allocated at object creation time)
             List<bool> parameters = new List<bool>();
             // A single false flag is passed to the collection, the same as in every other place
             // this dictionary is built.
             parameters.Add(false);
             _fieldVerificationAttributes = new ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes, false, parameters);
             _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
             _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
             _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;

           // The object is marked loaded before it is added to the cache, so lookups through the
           // cache see it as complete.
           IsLoaded = true;

           //Add to session
           AddToServerObjectSubObjectCache(parent);
       }//constructor


       /// <summary>
       /// Internal constructor, called by other objects that have a L X to L Z association.
       /// </summary>
       /// <param name="parent">IObject, Parent object of this object (where the relationship originates from)</param>
       internal LinearReserve(ProxyInterface.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
           : base(session)
       {
           //Set parent object
           SetParent(parent, false, true);

		   //Set the ObjectType of this object...
		   UpdateObjectType(ProxyTypes.ObjectType.LinearReserve);

             //Construct non-server objects (All associations need to be allocated at object creation time)
             List<bool> parameters = new List<bool>();
             parameters.Add(false);
             _fieldVerificationAttributes = new ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes, false, parameters);
             _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
             _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
             _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
           
           //Set the AID, we need it to determine how to handle the updated association.
		   _aid = aid;

           IsLoaded = true;

           //Add to session
           AddToServerObjectSubObjectCache(parent);
       }//constructor

       #endregion

       /// <summary>
       /// Method to load data into members fields within this object
       /// </summary>
       /// <param name="data">The data object containing the data to populate this objects member fields with</param>
       internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	   {
           Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve tmp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve;

		   if (tmp != null)
		   {
					LoadData(tmp);
		   }
      }

      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data)
      {
         lock (LockObject)
         {
            // Throwing away information from the server 
            // with old propoerty values and the corresponding version numbers
            if(IsLoaded && IsResourceObject)
               return;

            Logger.DoLog("Loading LinearReserve with OID: {0}", data.OID_Long);

            // IsLoaded stays false for the whole load and is set back to true only at the end. A
            // throw part-way through leaves the object marked as not loaded.
            IsLoaded = false;

            // A negative OID is a client-side temporary one. If the session has already mapped it
            // to a server OID, the mapped value replaces it before SetOid, so the cache and later
            // server calls use the same key.
            if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];

            SetOid(data.OID_Long);

            base.LoadData(data);

            //Until the loading is complete move it from the mOidConv to LocalCache
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            //-----------------------
            //load all primitive type 
            //-----------------------
            _fieldComponentIsFixed = data.ComponentIsFixed;
            _fieldID = data.ID;
            _fieldCycleTime = data.CycleTime;
            _fieldOffsetX = data.OffsetX;
            _fieldHeadWaitTime = data.HeadWaitTime;
            _fieldOffsetY = data.OffsetY;

            //-----------------------
            //load all Composite type
            //-----------------------

            //------------------------------------------------------------------
            //Load all other singleton types
            //------------------------------------------------------------------
            //transaction level data are loaded

            // LinearReserve_m_spFeederOffset
            if(data.FeederOffset != null)
            {
               // Is it a 'refresh' call - because the reference may be the same...
               if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
               {
                  // The association is the same - we are simply refreshing the object by reloading the data into it...
                  _fieldFeederOffset.LoadData(data.FeederOffset);
               }
               else
               {
                  // A different or new feeder offset is fetched from the session cache or created,
                  // and parented to this reserve under the FeederOffset association.
                  _fieldFeederOffset = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, ProxyTypes.AssociationId.LinearReserve_m_spFeederOffset, false);
               }
            }
            else
                 _fieldFeederOffset = null;

            //------------------------------------------------------------------
            // Coupler: Carry coupler initialization strings at tool adapter level
            //------------------------------------------------------------------
            //shipping of 'ComponentRef'

            // _fieldComponentId
            _fieldComponentId.SetOID(data.Component_Long, SessionInstance);
            // Clear the cached Component so the next read resolves it again from the coupler just
            // updated. Otherwise a reload with a new component OID would keep returning the old
            // object.
            _fieldComponent = null;

         //-----------------------
         //load all Array types
         //-----------------------
         if (_fieldVerificationAttributes == null)
         {
            //new creation of the Collection
			//Construct non-server objects (All associations need to be allocated at object creation time)
            List<bool> parameters = new List<bool>();
            parameters.Add(false);
            // Resource objects get a dictionary with no association id and no change handlers, so
            // changes to it are never sent to the server. Non-resource objects forward add, remove
            // and clear to the server through the handlers below.
            if (IsResourceObject) 
			{
               _fieldVerificationAttributes = new ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, parameters);
			}
            else
			{
               _fieldVerificationAttributes = new ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes, false, parameters);
               _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
               _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
               _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
			}
            if (data.VerificationAttributes_Int != null)
            {
               foreach(KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> keyValuePair in data.VerificationAttributes_Int)
               {
                  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)keyValuePair.Key;
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute  value = keyValuePair.Value;

                  VerificationAttribute otmp = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, value, _fieldVerificationAttributes, ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes, false);

                  // AddInternal fills the dictionary without raising DictionaryAdding, so loading
                  // from server data does not echo an add back to the server. -1 is passed as the
                  // transaction id, matching what the handlers return.
                  _fieldVerificationAttributes.AddInternal(key, otmp, -1L);
               }
            }
         }
         else
         {
            // On a reload the existing dictionary is kept and brought in line with the server data
            // key by key, so references callers hold to it stay valid.
            if (data.VerificationAttributes_Int != null) //Collection is there
            {
                   //Build the 'new' dictionaryOfObjects that'll be FieldCollection if data
                   Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> dictNew;
                //Build the 'ObjectsToBeRemoved' Dictionary
                Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> dictObjectsToBeRemoved =
                ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out dictNew);

                //Assign those 'new objects' to _dotNetFieldCollection

                foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute > keyValuePair in data.VerificationAttributes_Int)
                {
                   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)keyValuePair.Key;
                   Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute value = keyValuePair.Value;

                   VerificationAttribute otmp = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, value, _fieldVerificationAttributes, ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes, false);

                   // A key missing locally is added. A key listed in dictNew is replaced by remove
                   // then add. Any other key is left as it is.
                   if (!_fieldVerificationAttributes.ContainsKey(key))
                   {
                      _fieldVerificationAttributes.AddInternal(key, otmp, -1L);
                   }
                   else if (dictNew.ContainsKey(key)) //Check if changed
                   {
                      _fieldVerificationAttributes.RemoveInternal(key);
                      _fieldVerificationAttributes.AddInternal(key, otmp, -1L);
                   }
                   else
                   {
                      //No Change needed .. but the setting of the parent needs to be done ?
                      _fieldVerificationAttributes.ContainsKey(key);
                   }
                }

                   //Remove those that are not listed in the Object i.e. not a part of the returned list
                foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> keyValuePair in dictObjectsToBeRemoved)
                {
                  _fieldVerificationAttributes.RemoveInternal(keyValuePair.Key);
                }
                // After the adds, replaces and removals, the local count must equal the server
                // count. For example, 3 local keys against server keys {A, B} with C removed gives
                // 2 on both sides.
                Debug.Assert(_fieldVerificationAttributes.Count == data.VerificationAttributes_Int.Count, "Collection Count does not match");

                //Reassign parent and session information
                foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> keyValuePair in dictObjectsToBeRemoved)
                {
                   if (keyValuePair.Value != null)
                   {
                      keyValuePair.Value.SetParent(_fieldVerificationAttributes, false, true);
                      keyValuePair.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                  }
               }
            }
            else
            {
               // No collection in the data means the server has no entries. ClearInternal empties
               // the dictionary without raising DictionaryClearing back to the server.
               _fieldVerificationAttributes.ClearInternal();
            }
         }

         //-----------------------
         //load all Bag types
         //-----------------------

         //------------------------------------------------------------------
         //Load all subclasses types
         //------------------------------------------------------------------
          //For correct determination of event order we have to use a utilitiy object transperating a custom sort order for every object.
          
            // LinearReserve_m_spReserveType
            if (data.ReserveType != null)
            {
                // The reserve type is picked by the object type code in the data. A code not
                // listed here leaves _fieldReserveType at its previous value rather than setting
                // it to null.
                switch (data.ReserveType.ObjectType_Int)
                {
                    case 32:
                        _fieldReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType); break;
                    case 35:
                        _fieldReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType); break;
                    case 22:
                        _fieldReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType); break;
                    default:
                        break;
                }
            }
            else
                _fieldReserveType = null;
            
         //To avoid Circular Reference problem we will be updating the _session.InstanceCache after all object are loaded.
         //Now we will add our static members that got loaded into our cache...
         if (IsResourceObject) 
         SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

         UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);

         //Call on load complete
         OnLoadDataComplete(data);

         IsLoaded = true;
         }
      }

      /// <summary>
      /// Reload the object by issuing a GetObject on the server
      /// </summary>
      public override void  Reload()
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) // using (Using log4net's NDC stacking.)
          {
            if (Logger.IsDebugEnabled)
               Logger.DoLog("Starting LinearReserve.Reload()");

            int nTries = 0;
            lock (LockObject)
            {
               //While loop for retry attempts
               while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //The loop ensures we do not check in case it succeeded in attempt #1
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                        continue;
                     }
                     // The server is addressed by this object's OID, the parent OID and the owning
                     // server object id. The returned data goes through LoadData, which ignores it
                     // for a loaded resource object.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve tmp = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     LoadData(tmp);
				      SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  	catch (CommunicationException ex)
					{
						// In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
					}
                  // non-communication exceptions just rethrow
                  catch (Exception ex)
                  {
                     Logger.DoLog("LinearReserve.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }//while
            }//lock
          }//using
      }

      /// <summary>
      /// Method ensures setting of properties and parent.
      /// </summary>
      private long OnVerificationAttributesAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVerificationAttributesAdding")) // using (Using log4net's NDC stacking.)
          {
            //Sets the parent Object and Session...
            long transactionId = -1;

            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               // The value must belong to this session before its OID is sent to the server.
               ValidateObjectSessionInstances(args.Value);
               lock (LockObject)
               {
                  // Only the key, cast to int, and the value's OID go to the server. The local
                  // dictionary is changed by its own code, which raised this event.
                  GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID_Long);// None..
               }
               transactionScope.Commit();
            }
            // The returned transaction id is always -1.
            return transactionId;
          }
      }

      private long OnVerificationAttributesRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVerificationAttributesRemoving")) // using (Using log4net's NDC stacking.)
          {

            long transactionId = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);// None..
               }
               transactionScope.Commit();
            }
            return transactionId;
          }
      }

      private long OnVerificationAttributesClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVerificationAttributesClearing")) // using (Using log4net's NDC stacking.)
          {
            long transactionId = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId); // None..
               }
               transactionScope.Commit();
            }
            return transactionId;
          }
      }

      [System.ComponentModel.DefaultValue(false)]
      [ProxyArch.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public bool ComponentIsFixed
      {
         get
         {
            return _fieldComponentIsFixed;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool ComponentIsFixed")) // using (Using log4net's NDC stacking.)
             {
               // An unchanged value makes no server call and opens no transaction. For doubles,
               // Equals also treats NaN as equal to NaN.
               if (_fieldComponentIsFixed.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           // The server is updated first. Only if that call returns is the old
                           // value recorded for rollback and the local field changed, so a failed
                           // call leaves the local value unchanged.
                           GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           // The value recorded is the one before the change. The IUndo
                           // implementation restores this value if the transaction rolls back.
                           RollbackManager.Set(_fieldComponentIsFixed, ProxyTypes.PropertyId.LinearReserve_ComponentIsFixed, this);
                           _fieldComponentIsFixed = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      [System.ComponentModel.DefaultValue(0)]
      [ProxyArch.Attributes.Documentation("Identifies type equipment for download purposes.  For internal use.")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public int ID
      {
         get
         {
            return _fieldID;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int ID")) // using (Using log4net's NDC stacking.)
             {
               if (_fieldID.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().set_ID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldID, ProxyTypes.PropertyId.LinearReserve_ID, this);
                           _fieldID = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:int ID: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      /// <summary>
      /// RangeValue declares the limits 0 to 360000 ms. This setter does no local range check and
      /// leaves enforcement to the server.
      /// </summary>
      [ProxyArch.Attributes.RangeValue(0, 360000)]
      [System.ComponentModel.DefaultValue(0)]
      [ProxyArch.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public int CycleTime
      {
         get
         {
            return _fieldCycleTime;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int CycleTime")) // using (Using log4net's NDC stacking.)
             {
               if (_fieldCycleTime.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldCycleTime, ProxyTypes.PropertyId.LinearReserve_CycleTime, this);
                           _fieldCycleTime = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      [System.ComponentModel.DefaultValue(0)]
      [ProxyArch.Attributes.Documentation("Offset X vector relative to the parent object in [mm].")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public double OffsetX
      {
         get
         {
            return _fieldOffsetX;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX")) // using (Using log4net's NDC stacking.)
             {
               if (_fieldOffsetX.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                           RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.LinearReserve_OffsetX, this);
                           _fieldOffsetX = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      [System.ComponentModel.DefaultValue(0)]
      [ProxyArch.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public int HeadWaitTime
      {
         get
         {
            return _fieldHeadWaitTime;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int HeadWaitTime")) // using (Using log4net's NDC stacking.)
             {
               if (_fieldHeadWaitTime.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldHeadWaitTime, ProxyTypes.PropertyId.LinearReserve_HeadWaitTime, this);
                           _fieldHeadWaitTime = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      [System.ComponentModel.DefaultValue(0)]
      [ProxyArch.Attributes.Documentation("Offset Y vector relative to the parent object in [mm].")]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
      public double OffsetY
      {
         get
         {
            return _fieldOffsetY;
         }
         set
         {
             using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetY")) // using (Using log4net's NDC stacking.)
             {
               if (_fieldOffsetY.Equals(value))
               {
                  return;
               }

               // Start a transaction
               using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
               {
                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                           RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.LinearReserve_OffsetY, this);
                           _fieldOffsetY = value;
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        // common exceptions for all RN calls
                        catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        // non-communication exceptions just rethrow
                        catch (Exception ex)
                        {
                           Logger.DoLog("LinearReserve:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     } //while
                  } //lock
                  transactionScope.Commit();
               } //using
             }//using
         }
      }
      [ProxyArch.Attributes.Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
      public FeederOffset FeederOffset
      {
         get
         {
            return _fieldFeederOffset;
         }
      }
      [ProxyArch.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
			[ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      [DefaultValue(null)]
      [ProxyArch.Attributes.Model(true)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
      public Component Component
      {
         get
         {
            // A resolved Component is cached until LoadData or an update notification clears it.
            if (_fieldComponent != null)
               return _fieldComponent;

            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Component Component")) // using (Using log4net's NDC stacking.)
            {
               // If the coupler holds no loaded OID, the getter returns null and nothing is
               // cached, so the next read tries again.
               if (_fieldComponentId.IsLoaded)
               {
                  _fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
               }
               return _fieldComponent;
            }
         }
      }
      [ProxyArch.Attributes.Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [ProxyArch.Attributes.Model(true)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttributeType", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Enum, ProxyTypes.PropertyId.VerificationAttributeCollection_Token1)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttribute", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.VerificationAttributeCollection_Token2)]
      [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
      public ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> VerificationAttributes
      {
         get
         {
            return _fieldVerificationAttributes;
         }
      }

      [ProxyArch.Attributes.Model(false)]
      public ProxyBiz.Objects.Component ComponentObject
      {
         get
         {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Component ComponentObject")) // using (Using log4net's NDC stacking.)
            {
               ProxyBiz.Objects.Component returnValue = null;
               int nTries = 0;

               lock (LockObject)
               {
                  //While loop for retry attempts
                  while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        //The loop ensures we do not check in case it succeeded in attempt #1
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                           continue;
                        }

                        // Unlike Component, this getter asks the server on every read and caches
                        // nothing.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component tmp = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                        if (tmp != null)
                        {
                           returnValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, ProxyBiz.Objects.Component>(SessionInstance, tmp);
                        }

						      SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     // common exceptions for all RN calls
                     catch (CommunicationException ex)
                     {
                        // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException ex)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                     }
                     // non-communication exceptions just rethrow
                     catch (Exception ex)
                     {
                        Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  } //while
               } //lock

               return (ProxyBiz.Objects.Component)returnValue;
            }//using
         }
         set
         {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.Component ComponentObject")) // using (Using log4net's NDC stacking.)
            {
            // The current value comes from the getter, which costs one server round-trip before
            // any change is made.
            ProxyBiz.Objects.Component _fieldbulk = ComponentObject;

            // Setting the same component, or null when none is set, is a no-op.
            if ((_fieldbulk != null && _fieldbulk.Equals(value)) || (_fieldbulk == null && value == null))
            {
               return;
            }

            //Make sure that the value belongs to the same session
            ValidateObjectSessionInstances(value);

            // Start a transaction
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
               int nTries = 0;
               lock (LockObject)
               {
                  //While loop for retry attempts
                  while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        //The loop ensures we do not check in case it succeeded in attempt #1
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                           continue;
                        }

                        // A component is sent by OID through the reference call. Null goes through
                        // a separate call that clears the link.
                        if (value != null)
                        {
                           GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                        }
                        else
                        {
                           GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                        }
						      SessionInstance.IsServiceAlive = true;

                        break;
                     }
                     // common exceptions for all RN calls
                     catch (CommunicationException ex)
                     {
                        // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException ex)
                     {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                     }
                     // non-communication exceptions just rethrow
                     catch (Exception ex)
                     {
                        Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  } //while
               } //lock
               transactionScope.Commit();
            } //using

            // The business-rule reload runs after the commit, so local fields pick up what the
            // server stored, including the component coupler.
            OnBusinessRuleCheckSetComponentObject();

            }//using
         }
      }
      [ProxyArch.Attributes.Documentation("Obtain the ReserveType object associated with the reserve")]
      [ProxyArch.Attributes.Model(true)]
      public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ReserveType
      {
         get
         {
            return _fieldReserveType;
         }
      }

       /// <summary>
       /// Method allows you to obtain X and Y offset values.
       /// </summary>
       public void GetOffset(out double pdX, out double pdY)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetOffset_Long")) // using (Using log4net's NDC stacking.)
           {
               try
               {
             
                  // Conversions for all outgoing argument input parameters...
                  double _dX = 0;
                  double _dY = 0;    

                  // The out parameters are set to 0 first, so they are assigned before the retry
                  // loop, as C# requires.
                  pdX = 0;

                  pdY = 0;

                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out _dX, out _dY);
						      SessionInstance.IsServiceAlive = true;
                           break;
                        }
                           // common exceptions for all RN calls
                           catch (CommunicationException ex)
                        {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                           catch (System.Net.Sockets.SocketException ex)
                        {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                     } //while
                  } //lock

                  // Conversions for all outgoing argument return parameters...
                  pdX = _dX;
                  pdY = _dY;
               }
               catch (Exception ex)
               {
                   Logger.DoLog("LinearReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
               }
           }//using
       }//GetOffset()

       /// <summary>
       /// Method allows you to set X and Y offset values.
       /// </summary>
       public void SetOffset(double dX, double dY)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetOffset_Long")) // using (Using log4net's NDC stacking.)
           {
               try
               {
                  // Conversions for all outgoing argument input parameters...
                  double _dX = dX; //conversion needed for all non-primitive (e.g. enum and classes) types
                  double _dY = dY; //conversion needed for all non-primitive (e.g. enum and classes) types


                  // Start a transaction
                  using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                  {
                     int nTries = 0;
                     lock (LockObject)
                     {
                        //While loop for retry attempts
                        while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                           try
                           {
                              //The loop ensures we do not check in case it succeeded in attempt #1
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                                 continue;
                              }

                              GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _dX, _dY);
						         SessionInstance.IsServiceAlive = true;
                              break;
                           }
							   // common exceptions for all RN calls
							   catch (CommunicationException ex)
							   {
								// In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							   }
							   catch (System.Net.Sockets.SocketException ex)
							   {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							   }
                        } //while
                     } //lock
                     transactionScope.Commit();
                  } //using
                  // The server call does not change the local fields. They are set from the
                  // arguments only after the commit, and the object is registered to be reloaded
                  // if the transaction rolls back.
                  OnSetOffsetBusinessRuleCheck(dX, dY);
                }
               catch (Exception ex)
               {
                   Logger.DoLog("LinearReserve.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
               }
           }//using
       }//SetOffset()

       /// <summary>
       /// Method is the central function for managing components and the associated feeder offset
       /// </summary>
       public bool AssignComponentAndOffset(ProxyBiz.Objects.Component pComponent, ProxyBiz.Objects.FeederOffset pFeederOffset, bool bIsFixed)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AssignComponentAndOffset_Long")) // using (Using log4net's NDC stacking.)
           {
               bool returnValue;
               try
               {
                  // Conversions for all outgoing argument input parameters...
                  long? _pComponent = pComponent != null ? pComponent.OID_Long : (long?)null; //conversion needed for all non-primitive (e.g. enum and classes) types
                  long? _pFeederOffset = pFeederOffset != null ? pFeederOffset.OID_Long : (long?)null; //conversion needed for all non-primitive (e.g. enum and classes) types
                  bool _bIsFixed = bIsFixed; //conversion needed for all non-primitive (e.g. enum and classes) types
                  bool _proxyReturnValue = false;
                  bool _returnValue = false;

                  // Start a transaction
                  using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                  {
                     int nTries = 0;
                     lock (LockObject)
                     {
                        //While loop for retry attempts
                        while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                           try
                           {
                              //The loop ensures we do not check in case it succeeded in attempt #1
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                 ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                                 continue;
                              }

                              _proxyReturnValue = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _pComponent, _pFeederOffset, _bIsFixed);
						      SessionInstance.IsServiceAlive = true;
                              break;
                           }
							   // common exceptions for all RN calls
							   catch (CommunicationException ex)
							   {
								// In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							   }
							   catch (System.Net.Sockets.SocketException ex)
							   {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							   }
                        } //while
                        // Conversions for return parameters if any...
                        _returnValue = _proxyReturnValue;
                     } //lock
                     transactionScope.Commit();
                  } //using
                  // The server result is returned unchanged, after a business-rule reload that
                  // refreshes this object from the server.
                  returnValue = OnAssignComponentAndOffsetBusinessRuleCheck(_returnValue, pComponent, pFeederOffset, bIsFixed);
               }
               catch (Exception ex)
               {
                   Logger.DoLog("LinearReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
               }
               return returnValue;
           }//using
       }

       public int GetPUPValue(int lStartTrack, ProxyBiz.Objects.ComponentShape pComponentShape, double dPickupAngle)
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetPUPValue_Long")) // using (Using log4net's NDC stacking.)
           {
               try
               {
                  // Conversions for all outgoing argument input parameters...
                  			int _lStartTrack = lStartTrack; //conversion needed for all non-primitive (e.g. enum and classes) types
                  // A null shape is sent as a null OID. The start track and pickup angle are
                  // passed through unchanged.
                  long? _pComponentShape = pComponentShape != null ? pComponentShape.OID_Long : (long?)null; //conversion needed for all non-primitive (e.g. enum and classes) types

                  double _dPickupAngle = dPickupAngle; //conversion needed for all non-primitive (e.g. enum and classes) types
                  // Unlike the setters, this call opens no transaction.
                  int _proxyReturnValue = 0;
                  int _returnValue = 0;

                  int nTries = 0;
                  lock (LockObject)
                  {
                     //While loop for retry attempts
                     while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           _proxyReturnValue = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, _lStartTrack, _pComponentShape, _dPickupAngle);
						   SessionInstance.IsServiceAlive = true;
                           break;
                        }
							// common exceptions for all RN calls
							catch (CommunicationException ex)
							{
								// In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								 ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
							}
                     } //while
                     // Conversions for return parameters if any...
                     _returnValue = _proxyReturnValue;
                  } //lock
                  return (int)_returnValue;
               }
               catch (Exception ex)
               {
                   Logger.DoLog("LinearReserve.GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
               }
           }//using
       }

       #region Event Handling / Notification Methods
       /// <summary>
       /// OnUpdatedAssociation is called when this object associates with another business object that currently participates
       /// in a collection/s at the pre-defined , which has been pre-defined to maintain a connection 
       /// on association.
       /// </summary>
       protected override void OnUpdatedAssociation()
       {
           using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) // using (Using log4net's NDC stacking.)
           {
               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve.OnUpdatedAssociation()");

               int nTries = 0;
               lock (LockObject)
               {
                   //While loop for retry attempts
                   while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                       try
                       {
                           //The loop ensures we do not check in case it succeeded in attempt #1
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                              continue;
                           }

                           // _aid was set by the constructor that received the association id. The
                           // server uses it to tell which association changed.
                           GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						      SessionInstance.IsServiceAlive = true;
                           return;
                       }
						   // common exceptions for all RN calls
                       catch (CommunicationException ex)
                       {
                           // In case of WCF communication errors, create a new proxy/channel before re-trying (makes 'nTries' setting work as well)
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                       catch (System.Net.Sockets.SocketException ex)
                       {
                           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                       }
                       // non-communication exceptions just rethrow
                       catch (Exception ex)
                       {
                           Logger.DoLog("LinearReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                       }
                   }//while
               }//lock
           }//using
       }//method



       #endregion Event Handling Methods

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve>("ILinearReserve", SessionInstance);
        }

        object ProxyInterface.IProxy.GetProxy()
        {
            return (object)GetChannel();
        }


       #pragma warning restore 1030

       // ProcessCreateNotification
       // The purpose of this method is to find the object in the heirarchy with the according
       // ServerObjectId, Property ID, aid then call the appropriate method to change it's property.
       // In the case of sub objects it is called from a parent object to create the subobject in the collection
       // at the appropriate AID
       // The format for LWC object will be different.. so just add the PreProcessNotification method..
       internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
       {

          switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
          {

               case ProxyTypes.AssociationId.LinearReserve_m_spFeederOffset:
                  // A feeder offset is created from the notification only when none is held yet or
                  // the held one still has OID 0. An existing linked offset is kept.
                  if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0) 
                  _fieldFeederOffset = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, notificationCreate, this);
                  break;
               case ProxyTypes.AssociationId.LinearReserve_m_spVerificationAttributes:
                  // Create notifications for verification attributes are handled by the dictionary
                  // itself.
                  _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                  break;
               default:
                  // Association ids this class does not handle go to the custom hook.
                  OnCustomProcessCreateNotification(notificationCreate);
                  break;
          }
      }


      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // The feeder offset is checked first, then the collection, then the reserve type. The
         // first match is removed from the named parent and unlinked, and true stops the search.
         if (_fieldFeederOffset != null && ((ProxyInterface.IObject)_fieldFeederOffset).OID_Long == nDeleteSubObjectOid)
         {
            if (ServerParentNamed != null)
               ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
            _fieldFeederOffset = null;
            return true;
         }
         // The collection removes a matching entry itself and reports whether it found one.
         if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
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

       // The purpose of this method is to find the object in the heirarchy with the according
       // ServerObjectId, Property ID, then change it's property.
       internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
       {
          foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) 
          {
               // Each packet carries a version. SetVersionAndUpdate receives it together with the
               // field it may change.
               int version = packet.Version;
               switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
               {

                  case ProxyTypes.PropertyId.LinearReserve_ComponentIsFixed:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_ComponentIsFixed, version, ref _fieldComponentIsFixed, (bool)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_ID:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_ID, version, ref _fieldID, (int)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_CycleTime:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_CycleTime, version, ref _fieldCycleTime, (int)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_OffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_HeadWaitTime:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_HeadWaitTime, version, ref _fieldHeadWaitTime, (int)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_OffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                  case ProxyTypes.PropertyId.LinearReserve_FeederOffset:
                     SetVersionAndUpdate(ProxyTypes.PropertyId.LinearReserve_FeederOffset, version, ref _fieldFeederOffset, (FeederOffset)packet.NewValue);
                        break;

                 case ProxyTypes.PropertyId.LinearReserve_ComponentRef:
                     // The component reference packet carries an OID. It goes to the coupler,
                     // together with the cached Component so that cache can be reset.
                     SetVersionAndUpdateReference(ProxyTypes.PropertyId.LinearReserve_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (long)packet.NewValue);
                     break;
                  default:
                     // Property ids this class does not handle go to the custom hook.
                     OnCustomProcessUpdateNotification(packet);
                     break;
              }
          }
      }



      #region Find Methods

      #pragma warning restore 0168, 0169, 0219, 0162

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject FindObject(int nOid)
      {
         return FindObject((long)nOid);
      }
      /// <summary>
      /// FindObject method is used to retrieve an object of specified type from within this object. It only searches one level 
      /// deep because we often only require to find a parent object in the heirarchy.
      /// </summary>
      public override ProxyInterface.IObject FindObject(long nOid)
      {
            ProxyInterface.IObject tmpIObject = null;
            // Every find logs its outcome in finally, both when it succeeds and when it throws.
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindObject({0})",nOid, OID_Long);
            try
            {
                  tmpIObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                  Logger.DoLog("LinearReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
            }
            finally
            {
                  if(tmpIObject != null)
                     Logger.DoLog("LinearReserve[{2}].FindObject({0}) found object type: {1}", nOid, tmpIObject.GetType().Name, OID_Long);
                  else
                     Logger.DoLog("LinearReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return tmpIObject;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long)nOid);
      }
      /// <summary>
      /// FindObjectDeep method is used to retrieve an object of specified type from within this object. It searches all
      /// levels so should only be used when the requirement requested thus explicity
      /// </summary>
      public override ProxyInterface.IObject FindObjectDeep(long nOid)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) // using (Using log4net's NDC stacking.)
          {
            ProxyInterface.IObject tmpIObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                 tmpIObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("LinearReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
            finally
            {
                 if(tmpIObject != null)
                     Logger.DoLog("LinearReserve[{2}].FindObjectDeep({0}) found object type: {1}", 
                                     nOid, tmpIObject.GetType().Name, OID_Long);
                  else
                     Logger.DoLog("LinearReserve[{1}].FindObjectDeep({0}) did not find Object", 
                                     nOid, OID_Long);
             }
            return tmpIObject;
         }
      }

      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) // using (Using log4net's NDC stacking.)
          {
               //reject null fortress
               if (dictServerObjects == null)
                   throw new ArgumentNullException("dictServerObjects");

               if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting LinearReserve[{2}]:GetChildServerObjects({0},{1})",
                                   bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

               try
               {
                   InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
               }
               catch (Exception ex)
               {
                   Logger.DoLog("LinearReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
               }
               finally
               {
                   Logger.DoLog("LinearReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                                   bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
               }
          }
      }

      public override void GetChildSubObjects(List<ProxyInterface.IObject> childObjects)
      {
         //reject null fortress
         if (childObjects == null)
         throw new ArgumentNullException("childObjects");

         try
         {
            InternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Logger.DoLog("LinearReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }
      public override ProxyInterface.IObject FindServerObject(long nServerObjectId)
      {
            ProxyInterface.IObject tmpIObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                 tmpIObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("LinearReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
            finally
            {
                 if(tmpIObject != null)
                     Logger.DoLog("LinearReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
                                     tmpIObject.GetType().Name, OID_Long);
                  else
                     Logger.DoLog("LinearReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
             }
            return tmpIObject;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long)nOid);
      }
      public override bool IsReferencedInHierarchy(long nOid)
      {
          using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) // using (Using log4net's NDC stacking.)
          {
            bool tmpbValue = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                  tmpbValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                  Logger.DoLog("LinearReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
            }
            finally
            {
                  Logger.DoLog("LinearReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, tmpbValue, OID_Long);
            }
            return tmpbValue;
         }
      }
      #endregion

      #region Method Undo
      /// <summary>
      /// This method implements the IUndo interface and resets/undoes the values of our properties. 
      /// NOTE./ONLY non-serialized members are reset. When the object was serialized/deserialized and we lost a connection
      /// during client serve is gone, the client(browser/framework) will dispose its references to the LinearReserve... including 
      /// all member fields, even in the case the framework still has a reference to the LinearReserve.. any setXXX() calls to the 
      /// serialized linear reserve will throw a transaction not supported exception.
      /// </summary>
      /// <param name="operation">includes the property ID and value which shall be reseted/undone...</param>
	  void ProxyInterface.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
        // Only the first property of the undo operation is used.
        ProxyArch.Rollback.UndoProperty property = operation[0];
		ProxyTypes.PropertyId nPropertyId = property.Id;
		object originalValue = property.Value;
         switch(nPropertyId)
		{
			case ProxyTypes.PropertyId.LinearReserve_ComponentIsFixed:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldComponentIsFixed.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue = _fieldComponentIsFixed;
            // The cast must match the field type exactly. Unboxing an object to a different value
            // type throws InvalidCastException.
            _fieldComponentIsFixed = (bool)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue;// !!!determine type at design time!!!
            break;
			case ProxyTypes.PropertyId.LinearReserve_ID:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldID.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue2 = _fieldID;
            _fieldID = (int)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue2;// !!!determine type at design time!!!
            break;
			case ProxyTypes.PropertyId.LinearReserve_CycleTime:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldCycleTime.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue3 = _fieldCycleTime;
            _fieldCycleTime = (int)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue3;// !!!determine type at design time!!!
            break;
			case ProxyTypes.PropertyId.LinearReserve_OffsetX:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue4 = _fieldOffsetX;
            _fieldOffsetX = (double)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue4;// !!!determine type at design time!!!
            break;
			case ProxyTypes.PropertyId.LinearReserve_HeadWaitTime:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldHeadWaitTime.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue5 = _fieldHeadWaitTime;
            _fieldHeadWaitTime = (int)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue5;// !!!determine type at design time!!!
            break;
			case ProxyTypes.PropertyId.LinearReserve_OffsetY:
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + Convert.ToString(originalValue) + "].", "Undo");
            object tmpValue6 = _fieldOffsetY;
            _fieldOffsetY = (double)originalValue;// !!! determine type at design time!!!
            originalValue = tmpValue6;// !!!determine type at design time!!!
            break;
			default:
            // Property ids this class does not handle go to the custom hook.
            originalValue = OnCustomUndo(nPropertyId, originalValue);
            break;
		}
		}

      #endregion

      #region Internal Methods

#pragma warning disable 0168, 0169, 0219, 0162

      #region Internal Find Methods
      /// <summary>
      /// The InternalFindObject method is the most basic of the four FindObject... methods. This 
      /// method simply examines this object and all objects DIRECTLY associated with this object.
      /// This includes objects within any collections.
      /// </summary>
      /// <param name="nOid">int representing the OID of the object to be returned</param>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((long)nOid);
      }
      public override ProxyInterface.IObject InternalFindObject(long nOid)
      {
         try
         {
			ProxyInterface.IObject tmpIObject = null;

            //1 level only --> this object, objects associated with this object, objects within collections

            // search the IObjects we are associated with already resolved
            if (OID_Long == nOid)
            {
				return this;
            }

            // Need to check our collections to see if any objects in the collections match the OID

            //local variable to make it easier to read
            tmpIObject = null;

            //FeederOffset Branch
            if (_fieldFeederOffset != null)
            {
               if (_fieldFeederOffset.OID_Long == nOid)
               {
                 return _fieldFeederOffset;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }
            //VerificationAttributes Branch
            if (_fieldVerificationAttributes != null)
            {
               if (_fieldVerificationAttributes.OID_Long == nOid)
               {
                 return _fieldVerificationAttributes;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }

            // LinearReserve_m_spReserveType
            if (_fieldReserveType != null)
            {
               if (_fieldReserveType.OID_Long == nOid)
               {
                 return _fieldReserveType;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldReserveType).InternalFindObject(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }
            //Also check the derived type
           tmpIObject = OnInternalFindObject(nOid);
           return tmpIObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
       }
		/// <summary>
      /// The InternalFindObjectDeep method is the most basic of the four FindObject... methods. This 
      /// method simply examines this object and all objects DIRECTLY associated with this object.
      /// It searches nested Waves, objects associated with those Waves e.t.c.
      /// This includes objects within any collections.
      /// </summary>
      /// <param name="nOid">int representing the OID of the object to be returned</param>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((long)nOid);
      }
      public override ProxyInterface.IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            ProxyInterface.IObject tmpIObject = null;

            // search the IObjects we are associated with already resolved
            if (OID_Long == nOid)
            {
               return this;
            }

            // Need to check our collections to see if any objects in the collections match the OID

            //local variable to make it easier to read
            tmpIObject = null;

            //FeederOffset Branch
            if (_fieldFeederOffset != null)
            {
               if (_fieldFeederOffset.OID_Long == nOid)
               {
                 return  _fieldFeederOffset;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }
            // Branch has no children
            if (_fieldComponent == null && _fieldComponentId.IsLoaded)
            {
               _fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
            }
            // Branch has no children
            if (_fieldComponent != null)
            {
               if (_fieldComponent.OID_Long == nOid)
               {
                 return _fieldComponent;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }
            //VerificationAttributes Branch
            if (_fieldVerificationAttributes != null)
            {
               if (_fieldVerificationAttributes.OID_Long == nOid)
               {
                 return _fieldVerificationAttributes;
               }
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
               if(tmpIObject != null)
               {
                 return tmpIObject;
               }
            }

            // LinearReserve_m_spReserveType
            if (_fieldReserveType != null)
            {
                if (_fieldReserveType.OID_Long == nOid)
                {
                    return _fieldReserveType;
                }
                tmpIObject = ((ProxyInterface.InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);
                if (tmpIObject != null)
                {
                    return tmpIObject;
                }
            }
            //Also Check the derived type
            tmpIObject = OnInternalFindObjectDeep(nOid);
            return tmpIObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
       }

      /// <summary>
      /// The InternalFindServerObject method is the most basic of the four FindObject... methods. This 
      /// method simply examines this object and all objects DIRECTLY associated with this object.
      /// This includes objects within any collections.
      /// </summary>
      /// <param name="nSeverObjectId">int representing the Server Object ID of the object to be returned</param>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override ProxyInterface.IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long)nServerObjectId);
      }
      public override ProxyInterface.IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            ProxyInterface.IObject tmpIObject = null;

            if (_fieldFeederOffset != null)
            {
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
               if (tmpIObject != null)
                  return tmpIObject;
            }

            // The Component is matched by the coupler OID without being loaded first. It is
            // created only when it is the match.
            if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
            {
               if (_fieldComponent == null)
                  _fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
               Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
               return _fieldComponent;
            }

            if (_fieldVerificationAttributes != null)
            {
               tmpIObject = ((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
               if (tmpIObject != null)
                  return tmpIObject;
            }
            //LinearReserve_m_spReserveType
            if (_fieldReserveType != null)
            {
                tmpIObject = ((ProxyInterface.InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);
                if (tmpIObject != null)
                    return tmpIObject;
            }
            //Also Check the derived type
           tmpIObject = OnInternalFindServerObject(nServerObjectId);
			return tmpIObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
      }
      #endregion

      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            //Reference Type sub branches:

            nHierarchyLevel++;

			if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject)
			{
					((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			// When only loaded objects are wanted, a Component that has not been resolved yet is
			// skipped rather than created.
			if (!bOnlyIncludeLoaded && _fieldComponent == null && _fieldComponentId.IsLoaded)
			{
					_fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
			}

			//Reference Type sub branches:
			if (_fieldComponent != null && _fieldComponent.IsServerObject)
			{
				// A Component already in the dictionary keeps its first hierarchy level, but its
				// children are still visited.
				if (!dictServerObjects.ContainsKey(_fieldComponent))
					dictServerObjects.Add(_fieldComponent, nHierarchyLevel);

					((ProxyInterface.InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}//ifIsServerObject

			if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject)
			{
					//Note:about Collection types! we do not check the _alreadySeenOids HashTable here 
					//..since the HashTable is checked up in the method call tree...

					((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

            // LinearReserve_m_spReserveType
            if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject)
            {
                ((ProxyInterface.InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            //Also Check the derived type
           OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
      }

      public override void InternalGetChildSubObjects(List<ProxyInterface.IObject> childObjects)
      {
         //GetChildSubObjects is an operation that makes last minute decisions on what will be returned
         // ...AS a result even if your current state is "RESOURCE" you should still navigate for 'sub objects'
         // ...... BUT get sub objects will Potentially skip branches because
         // named objects are not in sub object tree (they get returned seperately)  
         // .... as well as resource objects
         // Also, when navigating down the tree, the child_Non server object of a 'resource'
         // is expected to also register as a resource (even though it's state is non-server), hence IsResourceObject query
         // Still, it is not absolutely required that your child objects be resources, just not Nornmally done
         try
         {
            // This object is always added first. Child branches follow only if they are neither
            // resource nor named objects.
            childObjects.Add(this);

			if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
			{
					((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
			}

			if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
			{
					//Note:about Collection types! we do not check the _alreadySeenOids HashTable here 
					//..since the HashTable is checked up in the method call tree...

					((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
			}

            // LinearReserve_m_spReserveType
            if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
            {
                ((ProxyInterface.InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
            }
            //Also check the SubType
           OnInternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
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
            // This object counts as referenced when its own OID matches.
            if ((OID_Long == nOid))
                return true;

            //FeederOffset Branch
            if (_fieldFeederOffset != null)
            {
                if (_fieldFeederOffset.OID_Long == nOid)
                {
                    return true;
                }
                if (((ProxyInterface.InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }

            // Branch has no children
            if (_fieldComponent != null)
            {
               if (_fieldComponent.OID_Long == nOid)
                   return true;
               if (((ProxyInterface.InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
                   return true;
            }

            //VerificationAttributes Branch
            if (_fieldVerificationAttributes != null)
            {
                if (_fieldVerificationAttributes.OID_Long == nOid)
                {
                    return true;
                }
                if (((ProxyInterface.InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }

            // LinearReserve_m_spReserveType
            if (_fieldReserveType != null)
            {
                if (_fieldReserveType.OID_Long == nOid)
                {
                    return true;
                }
                if (((ProxyInterface.InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            //Also check derived type
            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog("LinearReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
      }

#pragma warning restore 0168, 0169, 0219, 0162
      #endregion

	}
}
