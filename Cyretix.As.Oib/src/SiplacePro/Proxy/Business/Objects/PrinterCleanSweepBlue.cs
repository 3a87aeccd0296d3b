using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using PrinterCleanSweepBlueData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class for object type: PrinterCleanSweepBlue
    /// </summary>
    /// 
    [Serializable]
    public sealed class PrinterCleanSweepBlue : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private variables

        private bool _fieldWet;
        private bool _fieldVac; 
        #endregion // Private variables

        /// <summary>
        /// WARNING: Do Not use this constructor in Engine programs. Use this constructor in branch modes such as Grid and remote clients where static session are not used.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleanSweepBlue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleanSweepBlue()
        {
            using (new Log4NetRuntimeContextScope("PrinterCleanSweepBlue()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue()");
                }

                // Creates the object on the server through the channel and loads the returned
                // data. The whole retry loop runs under LockObject. Communication and socket
                // errors are retried up to SessionInstance.MaxNumberOfRetryAttempts times. Any
                // other exception is logged and rethrown.
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {

                            // When the service is known to be down and the session is not
                            // initializing, the call is skipped and the alive check runs instead.
                            // That check advances retryCount through its ref argument.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            // A successful call marks the service alive again for every other
                            // proxy that uses this session.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterCleanSweepBlue(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is used if you use this proxy object to access another session other than the current process.
        /// </summary>
        /// <param name="session">The session to use.</param>
        public PrinterCleanSweepBlue(ProxyArch.Session session): base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleanSweepBlue(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue()");
                }

                // Same create-and-load sequence as the parameterless constructor, but it uses the
                // session that was passed in rather than a single global one.
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {

                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterCleanSweepBlue(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the proxy object from loaded data.
        /// </summary>
        /// <param name="data">Data to load.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">The session to use.</param>
        internal PrinterCleanSweepBlue(PrinterCleanSweepBlueData data, IObject parent, ProxyArch.Session session): base(session)
        {
            // This constructor and the three below it build the object from data that is already
            // present. None of them calls the server or retries. Each one sets the parent before
            // the data is loaded and only adds itself to the parent's sub-object cache at the end.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// The association id is stored after LoadData, so a load cannot overwrite it.
        /// </summary>
        internal PrinterCleanSweepBlue(PrinterCleanSweepBlueData data, IObject parent, Proxy.Types.AssociationId aid, ProxyArch.Session session): base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates the object from a server create-notification. The type is set first. Property
        /// values come only from the embedded update notification, if there is one. Without it, Wet
        /// and Vac keep their default of false. The object is marked loaded in both cases.
        /// </summary>
        internal PrinterCleanSweepBlue(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session): base(session, notificationCreate)
        {

            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.PrinterCleanSweepBlue);

            // Set properties
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates an empty, loaded object for an association. It calls no server, and Wet and Vac
        /// start as false.
        /// </summary>
        internal PrinterCleanSweepBlue(IObject parent, Proxy.Types.AssociationId aid, ProxyArch.Session session): base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.PrinterCleanSweepBlue);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after binary deserialization. The session must be attached first, because the cache
        /// registration and the parent fix-up below both depend on it. Resource objects are placed
        /// again in the static non-server cache under their OID.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null)
            {
                if (IsResourceObject)
                { 
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }
            SetParentsAfterDeserialization();
        }

        #endregion


        #region Overridden Methodes

        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            PrinterCleanSweepBlueData thisData = data as PrinterCleanSweepBlueData;
            if (thisData != null)
            {
                LoadData(thisData);
            }
        }

        /// <summary>
        /// Loads server data into the fields under LockObject so that readers and property setters
        /// never see a half-loaded object. IsLoaded stays false for the whole load and is set back
        /// to true only at the end.
        /// </summary>
        internal void LoadData(PrinterCleanSweepBlueData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current state. Later Reload
                // calls and base-class loads are ignored for it, so it is not re-registered in the
                // caches.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading PrinterCleanSweepBlue with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // If we created an object with a negative OID earlier on we can
                // use this collection to do a lookup and find the SPI assigned OID.
                // The assigned OID is always positive. A good sideffect here is that
                // in nonserver objects like Data objects we see the assigned OID then.
                if (data.OID_Long < 0)
                {
                    // A negative OID is one the client created itself. If the session has since
                    // recorded the server-assigned positive OID for it, the incoming data is
                    // rewritten to that OID before SetOid, so the object and every cache entry use
                    // the real ID. For example, -5 mapped to 1234 loads as 1234. Without a mapping
                    // the negative OID is kept as is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The OID must be set before base.LoadData and the cache registrations below,
                // because they key on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                
                // Registration happens before the fields are copied, but it is still inside the
                // lock, so lookups through the cache cannot read the fields until the load ends.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldWet = data.Wet;

                _fieldVac = data.Vac;


                if (IsResourceObject == true)
                {
                    // Resource objects are also kept in the static non-server cache. This is what
                    // makes the early return above apply on later loads.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

				// The object type is fixed here, after base.LoadData, so that whatever the base
				// class sets cannot replace it before OnLoadDataComplete runs.
				UpdateObjectType(Proxy.Types.ObjectType.PrinterCleanSweepBlue);
				OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        #endregion // Overridden Methodes

        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue.Reload()");
                }

                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Fetches the current state by OID, parent id and server object id,
                            // and loads it into the object. For an already loaded resource object,
                            // LoadData leaves the fields unchanged.
                            PrinterCleanSweepBlueData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterCleanSweepBlue.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		#region Properties

		///<summary>
		/// The Wet value.
		/// </summary>//
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Wet
		{
			get
			{
				return _fieldWet;
			}

			set
			{
				 using (new Log4NetRuntimeContextScope("set_bool Wet"))
				  {
					// Return if the same value is assigned.
					if (_fieldWet.Equals(value))
					{
						return;
					}

					// The server call and the rollback record run inside one session transaction.
					// It is committed only after the retry loop has ended. If an exception leaves
					// the loop, the scope is disposed without Commit.
					using (TransactionScope localTxScope = new TransactionScope(SessionInstance))
					{ 

						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The liveness check comes before each server call.
									// ForceCheckAlive receives retryCount by ref, so the loop
									// depends on it and on HandleCommunicationError to move the
									// count toward MaxNumberOfRetryAttempts. Otherwise "continue"
									// would spin without end.
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									// Order matters: the server is updated first, then the old
									// value is recorded for rollback, and only then is the field
									// changed. If the call throws, the field and the rollback log
									// stay untouched and the loop may retry.
									GetChannel().set_Wet_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// The value recorded is the one before the assignment.
									// IUndo.Undo later restores it through
									// PropertyId.PrinterCleanSweepBlue_Wet.
									RollbackManager.Set(_fieldWet, PropertyId.PrinterCleanSweepBlue_Wet, this);

									_fieldWet = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterCleanSweepBlue:bool Wet: Got exception!", Logger.LogLevel.Error, ex);
										throw;
								}
							}
						}

						localTxScope.Commit();
					} // using TransactionScope
				 } // using Log4NetRuntimeContextScope
			} // set
		}

		///<summary>
		/// The Vac value.
		/// </summary>//
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Vac
		{
			get
			{
				return _fieldVac;
			}

			set
			{
				 using (new Log4NetRuntimeContextScope("set_bool Vac"))
				  {
					// Return if the same value is assigned.
					if (_fieldVac.Equals(value))
					{
						return;
					}

					using (TransactionScope localTxScope = new TransactionScope(SessionInstance))
					{ 

						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									// Same order as the Wet setter: server first, then the
									// rollback record of the old value, then the local field.
									GetChannel().set_Vac_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									RollbackManager.Set(_fieldVac, PropertyId.PrinterCleanSweepBlue_Vac, this);

									_fieldVac = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterCleanSweepBlue:bool Vac: Got exception!", Logger.LogLevel.Error, ex);
										throw;
								}
							}
						}

						localTxScope.Commit();
					} // using TransactionScope
				 } // using Log4NetRuntimeContextScope
			} // set
		}
		#endregion // Properties


        // Association methodes
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue.OnUpdatedAssociation()");
                }

                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Tells the server that the association changed, passing the current
                            // _aid as an int. The retry and liveness handling is the same as in
                            // the setters.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterCleanSweepBlue.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		

        #region Private methodes
        /// <summary>
        /// A channel is looked up from the session on every call and is never cached in this
        /// object, so each retry uses whatever channel the session currently provides.
        /// </summary>
        private IPrinterCleanSweepBlue GetChannel()
        {
            return SessionManager.GetChannel<IPrinterCleanSweepBlue>("IPrinterCleanSweepBlue", SessionInstance);
        }
        #endregion // Private methodes

        #region IProxy Members

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate)
        {
             OnCustomProcessCreateNotification( notificationCreate);


        }

        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }

        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. If two packets in one notification
            // target the same property, both go through SetVersionAndUpdate, in turn.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 version = packet.Version;

                // Each packet updates one property. PropertyId_Int is cast to PropertyId, and
                // NewValue must hold a boxed bool for the two known ids, or the cast throws.
                // SetVersionAndUpdate is given the packet version together with the field by ref,
                // so the field is written through that helper. Ids this class does not know are
                // handed to OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {

                    case PropertyId.PrinterCleanSweepBlue_Wet:
						SetVersionAndUpdate(PropertyId.PrinterCleanSweepBlue_Wet, version, ref _fieldWet, (System.Boolean)packet.NewValue);
						break;
					case PropertyId.PrinterCleanSweepBlue_Vac:
						SetVersionAndUpdate(PropertyId.PrinterCleanSweepBlue_Vac, version, ref _fieldVac, (System.Boolean)packet.NewValue);
						break;
							default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }


        #region hierarchy and ref handling methodes (Public)
        /// <summary>
        /// Find object based on a specific OID.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // These int overloads widen the argument to long, which is lossless, and forward to
            // the long version.
            return FindObject((long)(nOid));
        }
        /// <summary>
        /// Find object based on a specific OID.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject theObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterCleanSweepBlue[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                theObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged from the finally block, so a failed search is also logged
                // as "did not find" after the error line.
                if (theObject != null)
                {
                    Logger.DoLog("PrinterCleanSweepBlue[{2}].FindObject({0}) found object type: {1}", nOid, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleanSweepBlue[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return theObject;
        }

        /// <summary>
        /// Find object based on a specific OID. (Searches sub-tree too)
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)(nOid));
        }
        /// <summary>
        /// Find object based on a specific OID. (Searches sub-tree too)
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject theObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    theObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleanSweepBlue.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (theObject != null)
                    {
                        Logger.DoLog("PrinterCleanSweepBlue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterCleanSweepBlue[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return theObject;
            }
        }

        /// <summary>
        /// Add object to the dictionary that has zero or more referneces but is not referenced by its parent object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include objects that are loaded and have a valid OID.</param>
        /// <param name="nHierarchyLevel">Level of hierarchy at this object.</param>
        /// <param name="dictServerObjects">Dictionary of objects of this type.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleanSweepBlue.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count that is logged includes every entry in the dictionary, including
                    // those that were already in it before this call.
                    Logger.DoLog("PrinterCleanSweepBlue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Find child objects and append to list.
        /// </summary>
        /// <param name="childObjects">List of found objects that is appended with new objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            // Find all objects that this object is referencing.

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region Sub-object and server-object handling methodes (Public)
        /// <summary>
        /// Find object based on the Server Object ID.
        /// </summary>
        /// <param name="nServerObjectId">The server object ID of the object.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)(nServerObjectId));
        }
        /// <summary>
        /// Find object based on the Server Object ID.
        /// </summary>
        /// <param name="nServerObjectId">The server object ID of the object.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject theObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterCleanSweepBlue[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                theObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                {
                    Logger.DoLog("PrinterCleanSweepBlue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleanSweepBlue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return theObject;
        }

        /// <summary>
        /// Is this object referenced in hierarchy by the specified object.
        /// </summary>
        /// <param name="nOid">OID of object to check hierarachy for.</param>
        /// <returns>True if referenced in the hierarchy structure directly on indirectly, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)(nOid));
        }
        /// <summary>
        /// Is this object referenced in hierarchy by the specified object.
        /// </summary>
        /// <param name="nOid">OID of object to check hierarachy for.</param>
        /// <returns>True if referenced in the hierarchy structure directly on indirectly, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bFound = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleanSweepBlue[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bFound = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleanSweepBlue.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterCleanSweepBlue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
                }

                return bFound;
            }
        }
        #endregion // Public methodes

        #endregion

        #region IUndo Members

        /// <summary>
        /// Only the first property of the operation is used. The field is set back to the recorded
        /// value without a server call, since the server side is handled by the rollback machinery.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            PropertyId id = prop.Id;

            // orig has to be a boxed bool for the Wet and Vac cases. A null value would make the
            // unboxing cast throw.
            object orig = prop.Value;

            switch (id)
            {
				case Proxy.Types.PropertyId.PrinterCleanSweepBlue_Wet :
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWet.ToString() + "] Orig Value = [" + (orig != null ? orig.ToString() : null) + "].", "Undo");

						// The current value is saved before it is overwritten, so that orig ends
						// up holding the value that was in place before the undo.
						object tmp = _fieldWet;
						// Set original value
						_fieldWet = (System.Boolean)orig;
						orig = tmp;
						break;
					}
				case Proxy.Types.PropertyId.PrinterCleanSweepBlue_Vac :
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldVac.ToString() + "] Orig Value = [" + (orig != null ? orig.ToString() : null) + "].", "Undo");

						object tmp = _fieldVac;
						// Set original value
						_fieldVac = (System.Boolean)orig;
						orig = tmp;
						break;
					}
                default:
                    // Property ids that are not handled here go to OnCustomUndo.
                    orig = OnCustomUndo(id, orig);
                    break;
            }
            
        }
        #endregion // Undo stuff

        #region internal methodes
        /// <summary>
        /// Find object based on a specific OID.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)(nOid));
        }
        /// <summary>
        /// Find object based on a specific OID.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object itself matches first. Only then is the search handed to the
                // base-class hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find object based on a specific OID. (Searches sub-tree too)
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)(nOid));
        }
        /// <summary>
        /// Find object based on a specific OID. (Searches sub-tree too)
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find object in server object cache.
        /// </summary>
        /// <param name="nServerObjectId">The server object ID of the object.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)(nServerObjectId));
        }
        /// <summary>
        /// Find object in server object cache.
        /// </summary>
        /// <param name="nServerObjectId">The server object ID of the object.</param>
        /// <returns>An object implementing the IObject interface or null if not found.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Add object to the dictionary that has zero or more referneces but is not referenced by its parent object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include objects that are loaded and have a valid OID.</param>
        /// <param name="nHierarchyLevel">Level of hierarchy at this object.</param>
        /// <param name="dictServerObjects">Dictionary of objects of this type.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the descent, so children are recorded one level below
                // this object. For example, a call made with level 2 passes level 3 on.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find child objects and append to list.
        /// </summary>
        /// <param name="childObjects">List of found objects that is appended with new objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Always add child
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Is this object referenced in hierarchy by the specified object.
        /// </summary>
        /// <param name="nOid">OID of object to check hierarachy for.</param>
        /// <returns>True if referenced in the hierarchy structure directly on indirectly, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)(nOid));
        }
        /// <summary>
        /// Is this object referenced in hierarchy by the specified object.
        /// </summary>
        /// <param name="nOid">OID of object to check hierarachy for.</param>
        /// <returns>True if referenced in the hierarchy structure directly on indirectly, otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy when the OID is its own.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleanSweepBlue.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // internal methodes  
    }
}
