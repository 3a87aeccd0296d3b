/*
 * Keeps a client-side copy of a remote board image object and mirrors every change to a service.
 * Each setter and constructor gets a channel from the session and calls the service first. Only
 * after that call succeeds does it record the old value with RollbackManager and update the local
 * field. This runs under LockObject inside a retry loop that the ReliableChannelHelper methods
 * drive through a shared attempt counter. LoadData fills the fields from a data contract returned
 * by creation, by Reload or by a parent's load, and the service's update notifications change
 * fields through versioned SetVersionAndUpdate calls. IUndo.Undo swaps recorded values back
 * locally, the Blob link is held as an OID in a Coupler and resolved lazily, and the XML parameter
 * wrapper is an owned sub-object whose parent link and cache entry are kept in step on every
 * change.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System.ServiceModel;
    using System.Net.Sockets;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    [Serializable]
    public sealed partial class BoardDIB : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
            #region Fields

            /// <summary>
            /// Resolved Blob object, filled lazily from _fieldBlobId by the getter and the search
            /// methods. It can be null while the coupler still holds an OID, and LoadData resets it
            /// to null so an object for an older OID is never handed out.
            /// </summary>
            private Blob _fieldBlob;
            /// <summary>
            /// Owned sub-object: whenever the setter or Undo puts a value here, it is given this
            /// object as parent and added to this object's sub-object cache, and a replaced value
            /// is detached first.
            /// </summary>
            private StreamWrapper _fieldXMLBoardDIBParams;
            private double _fieldShearX;
            private double _fieldShearY;
            private double _fieldRotate;
            private double _fieldImageOffsetX;
            private double _fieldImageOffsetY;
            /// <summary>
            /// Holds only the OID of the linked Blob; the setter and Undo store 0 when the link is
            /// cleared, and every lazy resolution first checks IsLoaded before asking
            /// ObjectInstanceHelper for the object.
            /// </summary>
            private readonly Coupler _fieldBlobId = new Coupler();
            /// <summary>
            /// The scale fields start at 100 and the other doubles at 0, matching their
            /// DefaultValue attributes, so an object built without data, such as through the
            /// AssociationId constructor, reports those defaults.
            /// </summary>
            private double _fieldScaleX = 100d;
            private double _fieldScaleY = 100d;
            /// <summary>
            /// Starts as an empty string so the getter returns "" before any load, although
            /// LoadData, a notification or the setter may later store null here.
            /// </summary>
            private string _fieldOriginalFileName = "";

            #endregion

            #region Constructors

       
            /// <summary>
            /// Creates the object on the service with initial values and loads what the service
            /// returns. Only arguments that are not null are copied into the contract, so an
            /// omitted value keeps whatever default the contract type gives it. No session is
            /// passed to the base, so SessionInstance is whatever the base constructor provides.
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " + 
                "BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public BoardDIB(Blob objBlob, StreamWrapper objXMLBoardDIBParams, double? dShearX, double? dShearY, double? dScaleX, double? dScaleY, double? dRotate, double? dImageOffsetX, double? dImageOffsetY, string strOriginalFileName)
            {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("BoardDIB"))
                {

                     
                     if (Logger.IsDebugEnabled)
                     {
                        Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)");
                     }
                     // The transaction is committed only after the retry loop ends. If any
                     // exception other than a communication or socket error escapes, Commit is
                     // never reached and the scope is disposed uncommitted.
                     using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                     {
                        // The loop ends only on break, on a rethrown exception, or when the
                        // helpers, which receive nAttempt by reference, raise it to
                        // MaxNumberOfRetryAttempts. In that last case the constructor returns with
                        // no data loaded and the transaction still commits.
                        int nAttempt = 0;
                        // LockObject serializes this work with the setters, Reload and LoadData on
                        // the same instance. LoadData locks the same object again, which the
                        // reentrant C# lock allows without deadlock.
                        lock (LockObject)
                        {
                           while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                           {
                              try
                              {
                                 // Check if the service is alive or if the service is in the middle of
                                 // initializing itself (only via us, via events)
                                 if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                 {
                                    // the service is dead, we probably should try to re-establish all this here
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                 }
                                 else
                                 {
                                     Contracts.Data.Business.Objects.BoardDIB __params = new Contracts.Data.Business.Objects.BoardDIB();
                                // The Blob is sent by its long OID only, not as an object,
                                // matching how the local link is kept as an OID in _fieldBlobId.
                                if (objBlob != null) 
                                {
                                    __params.Blob_Long = objBlob.OID_Long;
                                }
                                if (objXMLBoardDIBParams != null) 
                                {
                                    // A fresh contract wrapper carrying only the OID is sent, so
                                    // the service identifies the existing stream wrapper by id
                                    // rather than receiving its contents.
                                    __params.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper();
                                    __params.XMLBoardDIBParams.OID_Long = objXMLBoardDIBParams.OID_Long;
                                }
                                if (dShearX != null) 
                                {
                                    __params.ShearX = dShearX.Value;
                                }
                                if (dShearY != null) 
                                {
                                    __params.ShearY = dShearY.Value;
                                }
                                if (dScaleX != null) 
                                {
                                    __params.ScaleX = dScaleX.Value;
                                }
                                if (dScaleY != null) 
                                {
                                    __params.ScaleY = dScaleY.Value;
                                }
                                if (dRotate != null) 
                                {
                                    __params.Rotate = dRotate.Value;
                                }
                                if (dImageOffsetX != null) 
                                {
                                    __params.ImageOffsetX = dImageOffsetX.Value;
                                }
                                if (dImageOffsetY != null) 
                                {
                                    __params.ImageOffsetY = dImageOffsetY.Value;
                                }
                                if (strOriginalFileName != null) 
                                {
                                    __params.OriginalFileName = strOriginalFileName;
                                }
                                    // The service returns the created object's data, including its
                                    // OID. LoadData applies that data and registers the object in
                                    // the session caches before the service is marked alive.
                                    LoadData(GetChannel().CreateWithInitialData(__params));
                                    // Marking the service alive after a successful call lets later
                                    // calls skip the ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                 {
                                    // Communication and socket failures go to the shared helper
                                    // with the attempt counter and the loop tries again. Any other
                                    // exception type is logged below and rethrown at once without
                                    // retry.
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                 }
                            catch (SocketException se) // Did SocketException also happen?
                                 {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                 }
                                 catch (System.Exception e)
                                 {
                                    Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                 }
                              }
                           }

                        // Reached after success, or after the attempt limit runs out without
                        // success.
                        __tranScope.Commit();
                     }
                  }
            }

            /// <summary>
            /// Same steps as the obsolete overload, but the session is handed to the base
            /// constructor, and every channel lookup, cache registration and retry limit below goes
            /// through SessionInstance.
            /// </summary>
            public BoardDIB(Blob objBlob, StreamWrapper objXMLBoardDIBParams, double? dShearX, double? dShearY, double? dScaleX, double? dScaleY, double? dRotate, double? dImageOffsetX, double? dImageOffsetY, string strOriginalFileName, Session session) : base(session)
            {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("BoardDIB"))
                {

                     if (Logger.IsDebugEnabled)
                     {
                        Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)");
                     }
                     using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                     {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                           while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                           {
                              try
                              {
                                 // Check if the service is alive or if the service is in the middle of
                                 // initializing itself (only via us, via events)
                                 if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                 {
                                    // the service is dead, we probably should try to re-establish all this here
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                 }
                                 else
                                 {
                                     // Built fresh on each attempt, so a retry after a
                                     // communication error sends the same values again.
                                     Contracts.Data.Business.Objects.BoardDIB __params = new Contracts.Data.Business.Objects.BoardDIB();
                                if (objBlob != null) 
                                {
                                    __params.Blob_Long = objBlob.OID_Long;
                                }
                                if (objXMLBoardDIBParams != null) 
                                {
                                    __params.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper();
                                    __params.XMLBoardDIBParams.OID_Long = objXMLBoardDIBParams.OID_Long;
                                }
                                if (dShearX != null) 
                                {
                                    __params.ShearX = dShearX.Value;
                                }
                                if (dShearY != null) 
                                {
                                    __params.ShearY = dShearY.Value;
                                }
                                if (dScaleX != null) 
                                {
                                    __params.ScaleX = dScaleX.Value;
                                }
                                if (dScaleY != null) 
                                {
                                    __params.ScaleY = dScaleY.Value;
                                }
                                if (dRotate != null) 
                                {
                                    __params.Rotate = dRotate.Value;
                                }
                                if (dImageOffsetX != null) 
                                {
                                    __params.ImageOffsetX = dImageOffsetX.Value;
                                }
                                if (dImageOffsetY != null) 
                                {
                                    __params.ImageOffsetY = dImageOffsetY.Value;
                                }
                                if (strOriginalFileName != null) 
                                {
                                    __params.OriginalFileName = strOriginalFileName;
                                }
                                    // A successful create ends the loop here, so later attempts
                                    // never reach the service.
                                    LoadData(GetChannel().CreateWithInitialData(__params));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                 {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                 }
                            catch (SocketException se) // Did SocketException also happen?
                                 {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                 }
                                 catch (System.Exception e)
                                 {
                                    // The full signature, including the session parameter, is
                                    // written into the error log so this overload can be told
                                    // apart from the obsolete one.
                                    Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                 }
                              }
                           }

                        __tranScope.Commit();
                     }
                  }
            }



        #region OnDeserialization
        /// <summary>
        /// Called when deserialization starts.  This is part of the .Net framework serialization
        /// mechanism, and allows us to perform pre-deserialization work.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first because the cache registration and the parent fix-up
            // below both work through it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            //Add Resource Objects to Object Cache during deserialization
            if ((_session != null) && (IsResourceObject))
            {
                // Resource objects are put into the session's static non-server cache under their
                // OID so that lookups after deserialization find this instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Update all child and parent references after deserialization.
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Constructor!
        /// <summary>
        /// Asks the service to create an object with no initial data and loads the result. Unlike
        /// the overloads with initial values, this runs without a TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardDIB()
        {
            using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("BoardDIB()"))
            {

               if (Logger.IsDebugEnabled)
               {
                  Logger.DoLog("Starting BoardDIB()");
               }
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // Check if the service is alive or if the service is in the middle of
                        // initializing itself (only via us, via events)
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                           // the service is dead, we probably should try to re-establish all this here
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // Create takes no arguments, so every field comes from the service's
                            // response through LoadData.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                     }
                     catch (CommunicationException e) // Some error in Communication, Proxy or Service
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                     }
                     catch (SocketException se) // Did SocketException also happen?
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                     }
                     catch (System.Exception e)
                     {
                        Logger.DoLog("BoardDIB(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, but the base receives the session that
        /// SessionInstance then refers to for the channel and the retry limit.
        /// </summary>
        public BoardDIB(Session session) : base(session)
        {
            using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("BoardDIB(ProxyArch.Session session)"))
            {

               if (Logger.IsDebugEnabled)
               {
                  // The debug text matches the parameterless overload; only the context scope name
                  // and the error message tell the two apart.
                  Logger.DoLog("Starting BoardDIB()");
               }
               int nAttempt = 0;
               lock (LockObject)
               {
                  while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // Check if the service is alive or if the service is in the middle of
                        // initializing itself (only via us, via events)
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                           // the service is dead, we probably should try to re-establish all this here
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                     }
                     catch (CommunicationException e) // Some error in Communication, Proxy or Service
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                     }
                     catch (SocketException se) // Did SocketException also happen?
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                     }
                     catch (System.Exception e)
                     {
                        Logger.DoLog("BoardDIB(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                     }
                  }
               }
            }
        }
        #endregion


    #endregion


	#region Internals
		/// <summary>
		/// Used when a parent builds this object from data it already holds. The parent is set
		/// before LoadData and the cache entry is added after it, so the object is registered with
		/// its final OID and parent. This is the only internal constructor that passes true as the
		/// first flag to SetParent.
		/// </summary>
		internal BoardDIB (Contracts.Data.Business.Objects.BoardDIB data, IObject parent, Session session)													: base (session)	{ SetParent (parent, true, true);			LoadData (data);		AddToServerObjectSubObjectCache (parent); }
		/// <summary>
		/// Also keeps the association id in _aid, which OnUpdatedAssociation later sends to the
		/// service.
		/// </summary>
		internal BoardDIB (Contracts.Data.Business.Objects.BoardDIB data, IObject parent, AssociationId aid, Session session)								: base (session)	{ SetParent (parent, false, true); 			LoadData (data); _aid = aid;			AddToServerObjectSubObjectCache (parent); }
		/// <summary>
		/// Builds the object from a create notification instead of a data contract. The type is set
		/// explicitly, and only when the notification carries an update are field values applied,
		/// packet by packet. Otherwise the fields keep their initializer defaults.
		/// </summary>
		internal BoardDIB (IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)	: base (session, notificationCreate)				
		{
			SetParent (parent, false, true);
			UpdateObjectType (ObjectType.BoardDIB);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification (notificationCreate.NotificationUpdate);
			}
			// Marked loaded even when no update was applied, so a resource object built here is
			// skipped by a later LoadData.
			IsLoaded = true;
			AddToServerObjectSubObjectCache (parent); 
		}
		/// <summary>
		/// Creates an empty object for a known association without any service call. Its fields
		/// keep the initializer defaults: scales 100, other doubles 0, file name "".
		/// </summary>
		internal BoardDIB (IObject parent, AssociationId aid, Session session)																					: base (session)	
		{ 
			SetParent (parent, false, true);
			UpdateObjectType (ObjectType.BoardDIB);
			_aid = aid; 
			IsLoaded = true;
			AddToServerObjectSubObjectCache (parent); 
		}

		/// <summary>
		/// Entry point for loading from a base-typed contract. A contract of another type, or null,
		/// fails the 'as' cast and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase (Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.BoardDIB objectInstance = data as Contracts.Data.Business.Objects.BoardDIB;
			
			if (objectInstance != null)
			{
				LoadData (objectInstance);
			}
		}

		/// <summary>
		/// Copies a contract into this object and registers it in the session caches, under the
		/// object lock. Every constructor, Reload and LoadDataFromBase funnel through here.
		/// </summary>
		internal void LoadData (Contracts.Data.Business.Objects.BoardDIB data)
		{
			lock (LockObject)
			{
			 // A resource object that is already loaded is left untouched, so Reload and later
			 // loads do not change it.
			 if (IsLoaded && IsResourceObject)
			 {
				return;
			 }
			 
			Logger.DoLog("Loading BoardDIB with OID: {0}", data.OID_Long);
			// IsLoaded stays false while fields are replaced and is only set true at the end. If
			// an exception escapes partway, the object remains marked as not loaded.
			IsLoaded = false;

			// Negative OIDs are looked up in the session's map and swapped for the mapped id. For
			// example, data with OID -5 and MapOids[-5] = 1200 gives this object OID 1200, and the
			// contract itself is changed to 1200 too.
			if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
			SetOid (data.OID_Long);
						
			// The base load runs after SetOid so it sees the final id.
			base.LoadData (data);

			// Registration uses OID_Long, so it has to follow SetOid or the object would be cached
			// under the unmapped id.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated (OID_Long, this);
			
			// Values are copied as sent, with no check against the RangeValue attributes; a ScaleX
			// of 0 from the service is stored as 0.
			_fieldShearX = data.ShearX;
			_fieldShearY = data.ShearY;
			_fieldScaleX = data.ScaleX;
			_fieldScaleY = data.ScaleY;
			_fieldRotate = data.Rotate;
			_fieldImageOffsetX = data.ImageOffsetX;
			_fieldImageOffsetY = data.ImageOffsetY;
			_fieldOriginalFileName = data.OriginalFileName;



		
		// Only the OID is kept. Clearing _fieldBlob forces the getter to resolve the object again
		// from the new OID instead of returning one for the previous id.
		_fieldBlobId.SetOID(data.Blob_Long, SessionInstance);
		_fieldBlob = null;

		if (data.XMLBoardDIBParams != null)
		{
		  // If the incoming wrapper has the same OID and type as the current one, the existing
		  // instance is refreshed in place. Callers holding a reference to it therefore see the
		  // new data instead of a detached copy.
		  if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.OID_Long == data.XMLBoardDIBParams.OID_Long
			  && _fieldXMLBoardDIBParams.ObjectType == (ObjectType)data.XMLBoardDIBParams.ObjectType_Int)
		  {
			  _fieldXMLBoardDIBParams.LoadData(data.XMLBoardDIBParams);
		  } else
		  {
			  // Otherwise an instance is obtained or created for this parent, tagged with the
			  // params association id.
			  _fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserver <Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.XMLBoardDIBParams, this, AssociationId.BoardDIB_m_spXMLBoardDIBParams, false);
		  }
		}
		else
		{
			// A contract without a wrapper clears the local link.
			_fieldXMLBoardDIBParams = null;
		}



		
		// Resource objects also go into the static cache, which the early return at the top relies
		// on to treat them as loaded once.
		if (IsResourceObject)
		{
		  SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
		}


		  UpdateObjectType (ObjectType.BoardDIB);
		// The completion hook runs while IsLoaded is still false; the flag is set only after it
		// returns.
		OnLoadDataComplete (data);
		IsLoaded = true;
        }
    }




        #endregion Internals

		/// <summary>
		/// Fetches current data by OID, parent id and server object id, and reloads the fields
		/// through LoadData. No TransactionScope is used. For an already loaded resource object the
		/// round trip is made but LoadData returns without changes.
		/// </summary>
		public override void Reload()
		{
			using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("Reload"))
			{
    
                 if (Logger.IsDebugEnabled)
                 {
                    Logger.DoLog("Starting BoardDIB.Reload()");
                 }
                 int nAttempt = 0;
                 lock (LockObject)
                 {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                       try
                       {
                          // Check if the service is alive or if the service is in the middle of
                          // initializing itself (only via us, via events)
                          if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                          {
                             // the service is dead, we probably should try to re-establish all this here
                             ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                          }
                          else
                          {
                             // All three ids go to the service so it can locate the object under
                             // its parent.
                             Contracts.Data.Business.Objects.BoardDIB obj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                             LoadData(obj);
                             SessionInstance.IsServiceAlive = true;
                             break;
                          }
                       }
                       catch (CommunicationException e) // Some error in Communication, Proxy or Service
                       {
                          ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                       }
                       catch (SocketException se) // Did SocketException also happen?
                       {
                          ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                       }
                       catch (System.Exception e)
                       {
                          Logger.DoLog("BoardDIB.Reload(): Got exception!", Logger.LogLevel.Error, e);
                          throw;
                       }
                    }
                }
			}
		}



      #region Properties


            #region Blob

    	    [Documentation ("Blob containing bitmap. A blob is a large binary file for storing different image types."
                          + "  Use this type of link to maintain a live connection to a particular blob object.")]
            [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
            [Model (true)]
            [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
            public Blob Blob
            {
                // Resolves the Blob from the coupler on first access and caches it. When the
                // coupler has no OID loaded it returns null, or any object still cached.
                get
                {
                    using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("get_ProxyBiz.Blob Blob"))
                    {
                         try
                         {
                              // Resolution happens only when nothing is cached yet, so repeated
                              // reads reuse one instance until LoadData, the setter, Undo or a
                              // notification replaces it.
                              if (_fieldBlob == null && _fieldBlobId.IsLoaded)
                              {
                                  _fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
                              }
                              return _fieldBlob;
                         }
                         catch (System.Exception e)
                         {
                              Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, e);
                              throw;
                         }
                    }
                }

                set
                {
                    using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_ProxyBiz.Blob Blob"))
                    {

                     // Skips the service call when the cached object equals the new value, or when
                     // clearing a link that has no OID. If the OID is loaded but the object was
                     // never resolved, even setting the same Blob goes to the service.
                     if ((_fieldBlob != null && _fieldBlob.Equals(value)) || (!_fieldBlobId.IsLoaded && value == null))
                     { 
                         return;
                     }

                     // The value's session is validated before any transaction or service call
                     // starts.
                     ValidateObjectSessionInstances(value);

                     using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                     {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                           while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                           {
                              try
                              {
                                 // Check if the service is alive or if the service is in the middle of
                                 // initializing itself (only via us, via events)
                                 if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                 {
                                    // the service is dead, we probably should try to re-establish all this here
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                 }
                                 else
                                 {
                                     // The service is told first. If that call throws, the
                                     // coupler, the cached object and the rollback record are all
                                     // left unchanged for the next attempt.
                                     if (value != null)
                                     {
                                       GetChannel().set_BlobRef_Long(OID_Long,  ParentId_Long, ServerObjectId,(long?)(value.OID_Long));
                                       // The coupler follows the new OID so later lazy lookups and
                                       // server-object searches use it.
                                       _fieldBlobId.SetOID(value.OID_Long, SessionInstance);
                                     }
                                     else
                                     {
                                       GetChannel().set_Blob_Long(OID_Long, ParentId_Long, ServerObjectId,(System.Nullable<long>)null);
                                       // Zero is the cleared state of the coupler, mirrored by
                                       // Undo when it restores a null Blob.
                                       _fieldBlobId.SetOID(0, SessionInstance);
                                     }
                                   // RollbackManager records _fieldBlob as it is at this moment,
                                   // which can be null if the Blob was never resolved, before the
                                   // new value overwrites it.
                                   RollbackManager.Set(_fieldBlob, PropertyId.BoardDIB_Blob, this);
                                   _fieldBlob = value;
                                   SessionInstance.IsServiceAlive = true;

                                    break;
                                 }
                              }
                              catch (CommunicationException e) // Some error in Communication, Proxy or Service
                              {
                                 ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                              }
                              catch (SocketException se) // Did SocketException also happen?
                              {
                                 ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                              }
                              catch (System.Exception e)
                              {
                                 Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, e);
                                 throw;
                              }
                           }
                        }

                        __tranScope.Commit();
                     }
                    }
                }
            }


            #endregion
            #region XMLBoardDIBParams

    	    [Documentation ("Binary stream of parameters/ extended data. For internal use only.")]
            [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
            [Model (true)]
            [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
            public StreamWrapper XMLBoardDIBParams
            {
                // Returns the field directly; unlike Blob there is no lazy resolution because the
                // wrapper object itself is stored.
                get
                {
                        return _fieldXMLBoardDIBParams;
                }

                set
                {
                    using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_ProxyBiz.StreamWrapper XMLBoardDIBParams"))
                    {

                     // Only a non-null current value equal to the new one skips the work, so
                     // setting null when the field is already null still calls the service.
                     if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.Equals(value))
                     { 
                         return;
                     }

                     ValidateObjectSessionInstances(value);

                     using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                     {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                           while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                           {
                              try
                              {
                                 // Check if the service is alive or if the service is in the middle of
                                 // initializing itself (only via us, via events)
                                 if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                 {
                                    // the service is dead, we probably should try to re-establish all this here
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                 }
                                 else
                                 {
                                     // The outgoing wrapper is detached from the cache and its
                                     // parent before the new one is attached, so a wrapper is
                                     // never cached under this object twice.
                                     if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams != value)
      	                             {
                                        _fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull();
      								 }
     	                             if (value != null)
                                     {
       	                               // Only the wrapper's OID is sent; its contents stay in the
       	                               // wrapper itself.
       	                               GetChannel().set_XMLBoardDIBParams_Long(OID_Long,  ParentId_Long, ServerObjectId,(long?)(value.OID_Long));
                                     }
                                     else
                                     {
                                       GetChannel().set_XMLBoardDIBParams_Long(OID_Long, ParentId_Long, ServerObjectId,(System.Nullable<long>)null);
                                     }
                                   // The old wrapper is recorded for rollback after the service
                                   // call succeeds and before the field changes, the same order
                                   // the other setters use.
                                   RollbackManager.Set(_fieldXMLBoardDIBParams, PropertyId.BoardDIB_XMLBoardDIBParams, this);
                                   _fieldXMLBoardDIBParams = value;
      							 if (_fieldXMLBoardDIBParams != null)
      							 {
                      	         // The new wrapper takes this object as parent and enters its
                      	         // sub-object cache, the same steps Undo performs when it restores
                      	         // a wrapper.
                      	         _fieldXMLBoardDIBParams.SetParent(this, false, true);
                                 _fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache(this);
                                 }
                                   SessionInstance.IsServiceAlive = true;

                                    break;
                                 }
                              }
                              catch (CommunicationException e) // Some error in Communication, Proxy or Service
                              {
                                 ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                              }
                              catch (SocketException se) // Did SocketException also happen?
                              {
                                 ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                              }
                              catch (System.Exception e)
                              {
                                 Logger.DoLog("BoardDIB:ProxyBiz.StreamWrapper XMLBoardDIBParams: Got exception!", Logger.LogLevel.Error, e);
                                 throw;
                              }
                           }
                        }

                        __tranScope.Commit();
                     }
                    }
                }
            }


            #endregion

    #region ShearX

         [Documentation ("The Shear value in the X direction. This will present the BoardDIB (picture) with a "
                       + "sheared effect in the drawing engine (or equivalent).")]
         [RangeValueAttribute (-1000,1000)]
         [DefaultValue(0)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ShearX
         {
             // Returns the local copy without a service call; it reflects the last load,
             // successful set, update notification or undo.
             get
             {
                 return _fieldShearX;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ShearX"))
                {
                    // Double.Equals is used, so setting 5.0 when the field already holds 5.0
                    // returns at once without a service call, and NaN counts as equal to NaN.
                    if (_fieldShearX.Equals(value))
                    { 
                        return;
                    }

                    // The transaction covers the service call and the rollback record, and is
                    // committed after the retry loop ends.
                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The RangeValue attribute of -1000 to 1000 is not checked
                                       // here, so a value such as 1500 goes straight to the
                                       // service.
                                       GetChannel().set_ShearX_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       // The old value is boxed into the rollback record before
                                       // the field is overwritten; Undo later unboxes it as a
                                       // double.
                                       RollbackManager.Set(_fieldShearX, PropertyId.BoardDIB_ShearX, this);
                                       _fieldShearX = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ShearX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region ShearY

         [Documentation ("The Shear value in the Y direction. This will present the BoardDIB (picture) with a "
                       + "sheared effect in the drawing engine (or equivalent).")]
         [RangeValueAttribute (-1000,1000)]
         [DefaultValue(0)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ShearY
         {
             get
             {
                 return _fieldShearY;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ShearY"))
                {
                    // Same no-change test as ShearX: an equal value returns before any transaction
                    // is opened.
                    if (_fieldShearY.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // Service first, then rollback record, then local field, so
                                       // a failing call leaves ShearY unchanged.
                                       GetChannel().set_ShearY_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldShearY, PropertyId.BoardDIB_ShearY, this);
                                       _fieldShearY = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ShearY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region ScaleX

         [Documentation ("The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing "
                    + "engine (or equivalent)." )]
         [RangeValueAttribute (1,1000)]
         [DefaultValue(100)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ScaleX
         {
             get
             {
                 return _fieldScaleX;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ScaleX"))
                {
                    // With the field starting at 100, setting 100 on a fresh object returns here
                    // without contacting the service.
                    if (_fieldScaleX.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The RangeValue attribute of 1 to 1000 is not enforced
                                       // locally; a value of 0 is passed on unchanged.
                                       GetChannel().set_ScaleX_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldScaleX, PropertyId.BoardDIB_ScaleX, this);
                                       _fieldScaleX = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ScaleX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region ScaleY

         [Documentation ("The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing "
                    + "engine (or equivalent)." )]
         [RangeValueAttribute (1,1000)]
         [DefaultValue(100)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ScaleY
         {
             get
             {
                 return _fieldScaleY;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ScaleY"))
                {
                    // An equal value returns before any transaction or lock is taken.
                    if (_fieldScaleY.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // Follows the same order as the other setters: service
                                       // call, rollback record, field update, service marked
                                       // alive.
                                       GetChannel().set_ScaleY_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldScaleY, PropertyId.BoardDIB_ScaleY, this);
                                       _fieldScaleY = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ScaleY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region Rotate

         [Documentation ("Rotate")]
         [RangeValueAttribute (0d,359.9)]
         [DefaultValue(0)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double Rotate
         {
             get
             {
                 return _fieldRotate;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double Rotate"))
                {
                    // Double.Equals decides whether anything changed, so 0 and -0 count as
                    // different values and both reach the service.
                    if (_fieldRotate.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The RangeValue attribute of 0 to 359.9 is not applied
                                       // here; a value of 360 is sent unchanged rather than
                                       // wrapped to 0.
                                       GetChannel().set_Rotate_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldRotate, PropertyId.BoardDIB_Rotate, this);
                                       _fieldRotate = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double Rotate: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region ImageOffsetX

         [Documentation ("The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing "
                    + "engine (or equivalent)." )]
         [RangeValueAttribute (-1000,1000)]
         [DefaultValue(0)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ImageOffsetX
         {
             get
             {
                 return _fieldImageOffsetX;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ImageOffsetX"))
                {
                    // An unchanged offset returns at once and creates no rollback record.
                    if (_fieldImageOffsetX.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The -1000 to 1000 range attribute is not checked before
                                       // the call.
                                       GetChannel().set_ImageOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldImageOffsetX, PropertyId.BoardDIB_ImageOffsetX, this);
                                       _fieldImageOffsetX = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ImageOffsetX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region ImageOffsetY

         [Documentation ("The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing "
                    + "engine (or equivalent)." )]
         [RangeValueAttribute (-1000,1000)]
         [DefaultValue(0)]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public double ImageOffsetY
         {
             get
             {
                 return _fieldImageOffsetY;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_double ImageOffsetY"))
                {
                    // Same early return as the other numeric setters when the value is unchanged.
                    if (_fieldImageOffsetY.Equals(value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The local field changes only after the service accepts
                                       // the value.
                                       GetChannel().set_ImageOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId,(double)(value));
                                       RollbackManager.Set(_fieldImageOffsetY, PropertyId.BoardDIB_ImageOffsetY, this);
                                       _fieldImageOffsetY = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:double ImageOffsetY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion


    #region OriginalFileName

         [Documentation ("The property stores the original file name (full path) for history purposes only. It is not "
                    + "used for any business rules, etc.")]
         [RangeValueAttribute (256)]
         [DefaultValue("")]
         [Model (true)]
         [PropertyStereoType (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
         public string OriginalFileName
         {
             get
             {
                 return _fieldOriginalFileName;
			 }

             set
             {
                using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("set_string OriginalFileName"))
                {
                    // The static string.Equals is used, so a null stored field is compared
                    // safely; a null value passed in counts as a change unless the field is null.
                    if (string.Equals(_fieldOriginalFileName, value))
                    { 
                        return;
                    }

                    using (TransactionScope __tranScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        lock (LockObject)
                        {
                            
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if the service is alive or if the service is in the middle of
                                    // initializing itself (only via us, via events)
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        // the service is dead, we probably should try to re-establish all this here
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                       // The single-argument RangeValue of 256 is not checked
                                       // here; the value is sent as is.
                                       GetChannel().set_OriginalFileName_Long(OID_Long, ParentId_Long, ServerObjectId,(string)(value));
                                       // The previous name, which may be null or "", is stored for
                                       // rollback before being replaced.
                                       RollbackManager.Set(_fieldOriginalFileName, PropertyId.BoardDIB_OriginalFileName, this);
                                       _fieldOriginalFileName = value;
                                       SessionInstance.IsServiceAlive = true;

                                       break;
                                    }
                                }
                                catch (CommunicationException e) // Some error in Communication, Proxy or Service
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                                }
                                catch (SocketException se) // Did SocketException also happen?
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (System.Exception e)
                                {
                                    Logger.DoLog("BoardDIB:string OriginalFileName: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        __tranScope.Commit();
                    }
                }
             }
         }


    #endregion

      #endregion Properties



        /// <summary>
        /// Reports this object's stored association id (_aid) to the service through the same retry
        /// loop, without a TransactionScope. Unlike the setters, the first argument is
        /// ServerObjectId rather than OID_Long.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
          using (Log4NetRuntimeContextScope __runCtx = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
          {

           if (Logger.IsDebugEnabled)
           {
              Logger.DoLog("Starting BoardDIB.OnUpdatedAssociation()");
           }
           int nAttempt = 0;
           lock (LockObject)
           {
              while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                 try
                 {
                    // Check if the service is alive or if the service is in the middle of
                    // initializing itself (only via us, via events)
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                       // the service is dead, we probably should try to re-establish all this here
                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                    }
                    else
                    {
                        // The association id enum is sent as its int value.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId,(int)(_aid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                 }
                 catch (CommunicationException e) // Some error in Communication, Proxy or Service
                 {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
                 }
                 catch (SocketException se) // Did SocketException also happen?
                 {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                 }
                 catch (System.Exception e)
                 {
                    Logger.DoLog("BoardDIB.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                 }
              }
           }
         }
        }

		/// <summary>
		/// The channel is fetched from SessionManager on every call rather than stored, so each
		/// attempt of a retry loop asks for it again using this session.
		/// </summary>
		private Contracts.Service.Business.Objects.IBoardDIB GetChannel ()
		{
			return SessionManager.GetChannel <Contracts.Service.Business.Objects.IBoardDIB> ("IBoardDIB", SessionInstance);
		}

		object IProxy.GetProxy ()
		{
			// Exposes the same typed channel as a plain object.
			return GetChannel ();
		}


    #region Notifications

        /// <summary>
        /// Applies a create notification for a sub-object. Only the params association is handled
        /// here; any other association id goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.BoardDIB_m_spXMLBoardDIBParams:
                {
                    // An existing wrapper with a real OID is kept. A new one is created only when
                    // there is none, or when the current one still has OID 0.
                    if (_fieldXMLBoardDIBParams == null || _fieldXMLBoardDIBParams.OID_Long == 0)
                    {
                    _fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification <StreamWrapper> (SessionInstance, notificationCreate, this);
                    }
                    break;
                }
                default:
                {
                OnCustomProcessCreateNotification (notificationCreate);
                    break;
                }
            }
        }

        /// <summary>
        /// Handles the deletion of a sub-object by OID and returns true when it was this object's
        /// params wrapper.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification (long nDeleteSubObjectOid)
        {
			  // Check for subobject properties

			  if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.OID_Long == nDeleteSubObjectOid)
			  {
                  // The wrapper is removed from the named server parent, when there is one, before
                  // the local link is dropped.
                  if (ServerParentNamed != null)
                  {
                      ServerParentNamed.RemoveSubObject (_fieldXMLBoardDIBParams);
                  }
                  _fieldXMLBoardDIBParams = null;
                  return true;
			  }


            // Any other OID is passed to the custom hook, whose result is returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order through the versioned update helpers, which receive the
        /// packet's version along with the value. Unknown property ids go to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
          foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
          {
            int nVersion = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
                case PropertyId.BoardDIB_BlobRef:
	                {
                        // The Blob packet carries a long OID. The helper is given the cached
                        // object, the coupler and that id so it can keep both in step.
                        SetVersionAndUpdateReference<Blob>(PropertyId.BoardDIB_BlobRef, nVersion, ref _fieldBlob, _fieldBlobId, (long)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_XMLBoardDIBParams:
	                {
	                    // The params packet carries the wrapper object itself, not an OID.
	                    SetVersionAndUpdate <StreamWrapper>(PropertyId.BoardDIB_XMLBoardDIBParams, nVersion, ref _fieldXMLBoardDIBParams, (StreamWrapper)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ShearX:
	                {
	                    // NewValue is unboxed straight to double, so a packet holding another
	                    // boxed numeric type, such as an int, throws InvalidCastException.
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ShearX, nVersion, ref _fieldShearX, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ShearY:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ShearY, nVersion, ref _fieldShearY, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ScaleX:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ScaleX, nVersion, ref _fieldScaleX, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ScaleY:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ScaleY, nVersion, ref _fieldScaleY, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_Rotate:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_Rotate, nVersion, ref _fieldRotate, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ImageOffsetX:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ImageOffsetX, nVersion, ref _fieldImageOffsetX, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_ImageOffsetY:
	                {
	                    SetVersionAndUpdate <double>(PropertyId.BoardDIB_ImageOffsetY, nVersion, ref _fieldImageOffsetY, (double)packet.NewValue);
	                    break;
	                }
                case PropertyId.BoardDIB_OriginalFileName:
	                {
	                    // A null NewValue casts to a null string without error, so a notification
	                    // can store null here.
	                    SetVersionAndUpdate <string>(PropertyId.BoardDIB_OriginalFileName, nVersion, ref _fieldOriginalFileName, (string)packet.NewValue);
	                    break;
	                }
                default:
	                {
	                    OnCustomProcessUpdateNotification(packet);
	                    break;
	                }
            }
          }
        }
		#endregion

		#region Utilities

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject (int nOid)
        {
			// The int overload widens the id to long and forwards; every id it can hold keeps its
			// value.
			return FindObject((long)nOid);
        }

		/// <summary>
		/// Wraps InternalFindObject with logging. The result is logged in the finally block, so a
		/// failed search logs an error and then also a not-found line.
		/// </summary>
		public override IObject FindObject (long nOid)
		{
			IObject objectFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog ("Starting BoardDIB[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The search itself covers this object and the params wrapper, not the Blob.
				objectFound = InternalFindObject (nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog ("BoardDIB[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType ().Name, OID_Long);
				}
				else
				{
					Logger.DoLog ("BoardDIB[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objectFound;
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep (int nOid)
        {
			return FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Wraps the deep search, which also resolves and searches the linked Blob, with logging
		/// inside a context scope.
		/// </summary>
		public override IObject FindObjectDeep (long nOid)
		{
            using(Log4NetRuntimeContextScope __runCtx   = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
			IObject objectFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog ("Starting BoardDIB[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				objectFound = InternalFindObjectDeep (nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog ("BoardDIB[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType ().Name, OID_Long);
				}
				else
				{
					Logger.DoLog ("BoardDIB[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objectFound;
            }
		}

		/// <summary>
		/// Collects linked server objects with their hierarchy level. The null check runs first so
		/// the finally block can read dictServerObjects.Count safely.
		/// </summary>
		public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            using(Log4NetRuntimeContextScope __runCtx   = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException ("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog ("Starting BoardDIB[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count logged includes every entry in the dictionary, including any the
				// caller had already added.
				Logger.DoLog ("BoardDIB[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        	}
        	}
		}

		/// <summary>
		/// Gathers this object and its owned sub-objects into the caller's list after a null check;
		/// entries are appended, never cleared.
		/// </summary>
		public override void GetChildSubObjects (List <IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException ("childObjects");
			}

			try
			{
				InternalGetChildSubObjects (childObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject (int nServerObjectId)
        {
			return FindServerObject((long)nServerObjectId);
        }


		/// <summary>
		/// Searches by server object id, logging the outcome in the finally block as the other
		/// finders do.
		/// </summary>
		public override IObject FindServerObject (long nServerObjectId)
		{
			IObject objectFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog ("Starting BoardDIB[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				objectFound = InternalFindServerObject (nServerObjectId);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog ("BoardDIB[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType ().Name, OID_Long);
				}
				else
				{
					Logger.DoLog ("BoardDIB[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return objectFound;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Wraps the reference check; the finally block logs false for a check that threw.
		/// </summary>
		public override bool IsReferencedInHierarchy (long nOid)
		{
            using(Log4NetRuntimeContextScope __runCtx   = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
			bool bIsReferenced = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog ("Starting BoardDIB[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy (nOid);
                return bIsReferenced;
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog ("BoardDIB[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
        	}
        	}
		}


		#endregion

		#region IUndo
		/// <summary>
		/// Restores one recorded property locally, without calling the service. Only the first
		/// entry of the operation, operation[0], is read, and each case puts the recorded value
		/// back into its field.
		/// </summary>
		void IUndo.Undo (UndoOperation operation)
		{
			UndoProperty undoProperty = operation [0];
			PropertyId propertyId = undoProperty.Id;
			object origValue = undoProperty.Value;

			switch (propertyId)
			{
				case PropertyId.BoardDIB_Blob:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldBlob + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					Blob oTemp = _fieldBlob;
					// The restored Blob also resets the coupler, to its OID or to 0 for null, so
					// lazy lookups agree with the restored link.
					_fieldBlob = (Blob)origValue;
					if (_fieldBlob != null)
					{
						_fieldBlobId.SetOID (_fieldBlob.OID_Long, SessionInstance);
					}
					else
					{
						_fieldBlobId.SetOID (0, SessionInstance);
					}
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_XMLBoardDIBParams:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldXMLBoardDIBParams + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					// A current wrapper that differs from the one being restored is detached
					// first, as in the setter.
					if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams != (StreamWrapper)origValue)
					{
						_fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull();
					}
					StreamWrapper oTemp = _fieldXMLBoardDIBParams;
					_fieldXMLBoardDIBParams = (StreamWrapper)origValue;
					if (_fieldXMLBoardDIBParams != null)
					{
						// The restored wrapper is reattached with this object as parent and added
						// to the sub-object cache.
						_fieldXMLBoardDIBParams.SetParent(this, false, true);
						_fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache(this);
					}
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ShearX:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldShearX + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldShearX;
					// The recorded value was boxed from a double by the setter. Unboxing a null
					// record here would throw NullReferenceException.
					_fieldShearX = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ShearY:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldShearY + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldShearY;
					_fieldShearY = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ScaleX:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldScaleX + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldScaleX;
					_fieldScaleX = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ScaleY:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldScaleY + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldScaleY;
					_fieldScaleY = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_Rotate:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldRotate + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldRotate;
					_fieldRotate = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ImageOffsetX:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldImageOffsetX + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldImageOffsetX;
					_fieldImageOffsetX = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_ImageOffsetY:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldImageOffsetY + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					object oTemp = _fieldImageOffsetY;
					_fieldImageOffsetY = (double)origValue;
					origValue = oTemp;
				}
				break;

				case PropertyId.BoardDIB_OriginalFileName:
				{
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString () + "] PropertyId [" + propertyId.ToString () + "] Value ] [" + _fieldOriginalFileName + "] Orig Value = [" + (origValue != null ? origValue.ToString () : null) + "].", "Undo");

					string oTemp = _fieldOriginalFileName;
					// A null record restores a null file name without error, since string is a
					// reference type.
					_fieldOriginalFileName = (string)origValue;
					origValue = oTemp;
				}
				break;

				default:
				{
					// Unknown property ids are handed to OnCustomUndo, whose returned value
					// replaces origValue.
					origValue = OnCustomUndo(propertyId, origValue);
                    break;
                }
			}
		}
		#endregion

        #region Private Utilities

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject (int nOid)
        {
			return InternalFindObject((long)nOid);
        }

		/// <summary>
		/// Matches this object, then the params wrapper and anything below it, then the hook. The
		/// linked Blob is not searched here; only InternalFindObjectDeep does that.
		/// </summary>
		public override IObject InternalFindObject (long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					IObject objectFound = null;

 
					if (_fieldXMLBoardDIBParams != null)
					{
				        if (_fieldXMLBoardDIBParams.OID_Long == nOid)
				        {
							return _fieldXMLBoardDIBParams;
						}
                        // The wrapper's own search covers its descendants, and the first hit is
                        // returned.
                        objectFound = ((InternalIObject)_fieldXMLBoardDIBParams).InternalFindObject(nOid);
						if (objectFound != null)
						{
							return objectFound;
						}
					}
                    objectFound = OnInternalFindObject(nOid);
                    return objectFound;
				}
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep (int nOid)
        {
			return InternalFindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Like InternalFindObject but also follows the Blob link. Order: this object, the Blob and
		/// its hierarchy, the params wrapper and its hierarchy, then the hook.
		/// </summary>
		public override IObject InternalFindObjectDeep (long nOid)
		{
			try
			{
				IObject objectFound = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				// Searching resolves the Blob from the coupler and caches it as a side effect,
				// just as the getter does.
				if (_fieldBlob == null && _fieldBlobId.IsLoaded) 
				{
					_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
				}

				if (_fieldBlob != null)
				{
					if (_fieldBlob.OID_Long == nOid)
					{
						return _fieldBlob;
					}
					objectFound = ((InternalIObject)_fieldBlob).InternalFindObjectDeep(nOid);
					if (objectFound != null)
					{
						return objectFound;
					}
				}

				if (_fieldXMLBoardDIBParams != null)
				{
					if (_fieldXMLBoardDIBParams.OID_Long == nOid)
					{
						return _fieldXMLBoardDIBParams;
					}
					objectFound = ((InternalIObject)_fieldXMLBoardDIBParams).InternalFindObjectDeep(nOid);
					if (objectFound != null)
					{
						return objectFound;
					}
				}
				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject (int nServerObjectId)
        {
			return InternalFindServerObject((long)nServerObjectId);
        }


		/// <summary>
		/// Finds a server object by id. The coupler's stored OID is compared before any object is
		/// resolved, so a match costs one lookup; this object's own id is not checked.
		/// </summary>
		public override IObject InternalFindServerObject (long nServerObjectId)
		{
			try
			{
				IObject objectFound = null;
				// Look for the object in the standard server object properties
				if (_fieldBlobId.IsLoaded && _fieldBlobId.OID == nServerObjectId)
				{
					if (_fieldBlob == null) {
						_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
					}
					// After resolution _fieldBlob is expected to be non-null here, because its
					// ObjectType is read for the log line.
					Logger.DoLog("FindServerObject({0}) found {1}.",nServerObjectId, _fieldBlob.ObjectType);
					return _fieldBlob;
				}
           
				if (_fieldXMLBoardDIBParams != null)
				{
					// The params wrapper is asked next, so server objects linked below it are also
					// found.
					objectFound = ((InternalIObject)_fieldXMLBoardDIBParams).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
					{
						return objectFound;
					}
				}

				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds each reachable server object to the dictionary with its depth and recurses into it.
		/// The level is raised once for this object's children, so a call with level 0 records the
		/// Blob at 1.
		/// </summary>
		public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				++nHierarchyLevel;

				// With bOnlyIncludeLoaded false, an unresolved Blob is resolved first; with true,
				// only a Blob already resolved is reported.
				if ((!bOnlyIncludeLoaded) && (_fieldBlob == null) && _fieldBlobId.IsLoaded) 
				{
					_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
				}

				if (_fieldBlob != null && _fieldBlob.IsServerObject)
				{
					// An object already in the dictionary keeps its first recorded level, but its
					// children are still walked below.
					if (!dictServerObjects.ContainsKey (_fieldBlob))
					{
						dictServerObjects.Add (_fieldBlob, nHierarchyLevel);
					}

					((InternalIObject)_fieldBlob).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Resource wrappers are skipped; other wrappers are searched at the same raised
				// level without being added themselves.
				if (_fieldXMLBoardDIBParams != null && !_fieldXMLBoardDIBParams.IsResourceObject)
				{
					((InternalIObject)_fieldXMLBoardDIBParams).InternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}


				OnInternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Appends this object, then its owned wrapper's sub-objects, then whatever the hook adds.
		/// The list is not checked for duplicates.
		/// </summary>
		public override void InternalGetChildSubObjects (List <IObject> childObjects)
		{
			try
			{
				childObjects.Add (this);

				// Resource and named wrappers are left out, so only plain owned sub-objects are
				// walked.
				if (_fieldXMLBoardDIBParams != null && !_fieldXMLBoardDIBParams.IsResourceObject && !_fieldXMLBoardDIBParams.IsNamedObject)
				{
					((InternalIObject)_fieldXMLBoardDIBParams).InternalGetChildSubObjects (childObjects);
				}


				OnInternalGetChildSubObjects (childObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Returns true when the id is this object, the cached Blob, the params wrapper, or
		/// anything below them. The Blob is only checked if already resolved, so an id held only in
		/// the coupler is not matched here.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy (long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
                if (_fieldBlob != null)
                {
                    if (_fieldBlob.OID_Long == nOid)
                    {
                        return true;
                    }
					if (((InternalIObject)_fieldBlob).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                }

                if (_fieldXMLBoardDIBParams != null)
                {
                    if (_fieldXMLBoardDIBParams.OID_Long == nOid)
                    {
                        return true;
                    }
					if (((InternalIObject)_fieldXMLBoardDIBParams).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                }

				// When no field matches, the hook decides the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog ("BoardDIB.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion


    }
}
