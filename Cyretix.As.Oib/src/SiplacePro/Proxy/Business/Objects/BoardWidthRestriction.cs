using System;
using System.ServiceModel;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using ContractTypes = Cyretix.As.Oib.SiplacePro.Contracts;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
	public sealed partial class BoardWidthRestriction : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
         IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{

        #region Deserialization

        /// <summary>
        /// Called on deserialization complete.
        /// </summary>
        /// <param name="sender">Not used current.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Set the SessionInstance of this child object.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Set other fields which should not be persisted with this object class after serialization.
            if (this._session != null && this.IsResourceObject)
            {
                // Add the OID -> this mapping.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // This has to be done after the call to _session.ObjectCache.AddStaticNonServer(...)
            // in order to get the data of child objects which are already serialized into the 
            // _session.ObjectCache.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Local default used until LoadData or an update notification overwrites it; it matches
        /// the DefaultValue(50) attribute on MinimumWidth, so the two should be changed together.
        /// </summary>
        private double _fieldMinimumWidth = 50d;
        /// <summary>
        /// Local default that matches the DefaultValue(216) attribute on MaximumWidth; a newly
        /// created object keeps 50 to 216 until server data arrives.
        /// </summary>
        private double _fieldMaximumWidth = 216d;

        #endregion

        #region Constructors

	    /// <summary>
	    /// Uses the session picked by the base default constructor rather than an explicit one,
	    /// which is why it is marked obsolete for multi-adapter setups.
	    /// </summary>
	    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardWidthRestriction() 
		{
		    if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction()");
		    }

            // Set number of loop cycles for Channel Reliability Checking.
		    var retryCount = 0;

			lock(LockObject)
            {
                // Retry loop: a successful call breaks out, communication and socket errors go to
                // HandleCommunicationError, which advances retryCount by ref, and any other
                // exception is logged and rethrown. If every attempt fails, the loop ends quietly
                // and the object stays unloaded, with no exception.
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
					// Reliable Channel loop.
                    try
                    {
							// Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                // ForceCheckAlive advances retryCount, so repeated dead-service
                                // checks still use up retries and the loop cannot spin forever.
                                // The continue skips the server call until the service is seen as
                                // alive or the session is initializing.
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                        // The server creates the object and returns its data. LoadData then sets
                        // the OID and registers this proxy in the session ObjectCache.
                        this.LoadData(GetChannel().Create());
                        // This is reached only after a successful round trip, so the flag is
                        // refreshed whenever a call works.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
					catch (CommunicationException cex)
                    {																
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }										
					catch (Exception ex)
					{
						Logger.DoLog("BoardWidthRestriction(): Got exception!", Logger.LogLevel.Error, ex);
						// Only transport errors are retried; any other failure, such as a server
						// fault mapped to another exception type, ends construction immediately.
						throw;
					}
				}
			}		
		}
		
        /// <summary>
        /// Preferred constructor that binds the proxy to an explicit session; otherwise it follows
        /// the same create-and-retry sequence as the obsolete default constructor.
        /// </summary>
        public BoardWidthRestriction(ProxyArch.Objects.Session session) : 
            base(session)
        {
		    if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction()");
		    }

            // Set number of loop cycles for Channel Reliability Checking.
		    var retryCount = 0;

			lock(LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
					// Reliable Channel loop.
                    try
                    {
							// Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                        this.LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
					catch (CommunicationException cex)
                    {																
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }										
					catch (Exception ex)
					{
						Logger.DoLog("BoardWidthRestriction(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}		
		}

        /// <summary>
        /// Internal constructor used by the framework for existing BoardWidthRestriction instances.
        /// </summary>
        /// <param name="data">Initial data from the Object as it currently exists on the server.</param>
        /// <param name="parent">Parent reference.</param>
        /// <param name="session">Session instance.</param>
        internal BoardWidthRestriction(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data, IObject parent, ProxyArch.Objects.Session session) :
            base(session)
        {
            // The second argument is true here but left at its default in the other overloads; the
            // base class decides what it changes, so do not make the overloads uniform without
            // checking SetParent.
            this.SetParent(parent, true);

            this.LoadData(data);

            // This runs after LoadData, so the cache entry is registered under the final OID
            // rather than a temporary one.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor used by the framework for existing BoardWidthRestriction instances.
        /// </summary>
        /// <param name="data">Initial data from the Object as it currently exists on the server.</param>
        /// <param name="parent">Parent reference.</param>
        /// <param name="aid">The AssociationId enumeration of the association type that this object represents.</param>
        /// <param name="session">Session instance.</param>
        internal BoardWidthRestriction(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session) :
            base(session)
        {
            this.SetParent(parent);

            this.LoadData(data);

            // _aid is sent to the server by OnUpdatedAssociation, so an object built without an
            // association id reports the field's default value.
            this._aid = aid;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor used by the framework for new BoardWidthRestriction instances.
        /// </summary>
        /// <param name="parent">Parent reference.</param>
        /// <param name="notificationCreate">The NotificationCreate for this new child object.</param>
        /// <param name="session">Session instance.</param>
        internal BoardWidthRestriction(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) :
            base(session, notificationCreate)
        {
            this.SetParent(parent);

            // The object type is set before the update packets are applied, because no LoadData
            // call sets it on this path.
            this.UpdateObjectType(ObjectType.BoardWidthRestriction);

            // Update all of the properties with the packets that came present with the NotificationCreate message.
			if (notificationCreate.NotificationUpdate != null)
			{
	            // Packets delivered with the create notification are applied through the same
	            // versioned path as later updates, so version tracking starts with them.
	            this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

            // IsLoaded is set only after the initial packets are applied, so partial state is
            // never reported as loaded.
            this.IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor used by the framework for new BoardWidthRestriction instances.
        /// </summary>
        /// <param name="parent">Parent reference.</param>
        /// <param name="aid">The AssociationId enumeration of the association type that this object represents.</param>
        /// <param name="session">Session instance.</param>
        internal BoardWidthRestriction(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) :
            base(session)
        {
            this.SetParent(parent);

            this.UpdateObjectType(ObjectType.BoardWidthRestriction);

            this._aid = aid;

            this.IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region LoadData

        /// <summary>
        /// A data object of any other contract type is silently ignored, which leaves the current
        /// values untouched.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction loadData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction;
            if (loadData != null)
            {
                this.LoadData(loadData);
            }
        }

        /// <summary>
        /// Runs under LockObject so that concurrent loads and property sets cannot interleave the
        /// field writes and the cache registration.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction data)
        {
            lock(this.LockObject)
            {
                // Check to see if this Object has already been loaded.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // Resource objects load once; later reloads or creates that reach here are
                    // no-ops, so Reload does not refresh a loaded resource object.
                    return;
                }

                // Logged before the OID remap below, so a newly created object appears in the log
                // with its negative temporary OID.
                Logger.DoLog("Loading BoardWidthRestriction with OID: {0}", data.OID_Long);            

                // Set this to been loaded False so no update calls are done.
                this.IsLoaded = false;

                // Check to see if this is an object that was just created. Used for the OID
                // mapping routine.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID marks a client-side temporary id. If the session has already
                    // mapped it to a server OID, the mapped id is used, so the cache and the
                    // server agree. The incoming data object is also changed.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // set the OID and Parent Id
                this.SetOid(data.OID_Long);

                // Call base.            
                base.LoadData(data);

                // Update OID ->  'This' in the ObjectCache.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Store the property values.
                this._fieldMinimumWidth = data.MinimumWidth;
                // Plain field writes bypass the property setters, so loading neither calls the
                // server nor records undo entries.
                this._fieldMaximumWidth = data.MaximumWidth;

                // Process the static instance settings.
                if (this.IsResourceObject)
                {
                    // Resource objects are also registered as static entries, which is the same
                    // mapping OnDeserialization restores.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // Set after base.LoadData in case the base overwrites the type from the data.
                this.UpdateObjectType(ObjectType.BoardWidthRestriction);

                // Call the custom load function.
                this.OnLoadDataComplete(data);

                // Set the object to be loaded.
                this.IsLoaded = true;
            }
        }
        #endregion

        #region Reload

        /// <summary>
        /// Reloads this object's data from the server with the same transport retry policy. See the
        /// note in LoadData: a loaded resource object is not refreshed.
        /// </summary>
        public override void Reload()
        {
		    if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction.Reload()");
		    }

            // Set number of loop cycles for Channel Reliability Checking.
		    var retryCount = 0;

			lock(LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					// Reliable Channel loop.
					try
					{
							// Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

						// The server looks the object up by its own OID, its parent id and the
						// owning server object id, so all three must be current.
						var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
					}
					catch (CommunicationException cex)
					{
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
					}
					catch (SocketException ex)
					{
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (Exception ex)
					{					
						Logger.DoLog("BoardWidthRestriction.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}			
		}
        #endregion

        #region Properties

        /// <summary>
        /// RangeValue and DefaultValue are metadata only; the setter does not enforce the 0 to 5000
        /// range or any ordering against MaximumWidth, so the server decides what is valid.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 5000)]
        [System.ComponentModel.DefaultValue(50)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Documentation("Minimum width in millimeters a board must have.")]
        [Model(true)]
        public double MinimumWidth
		{
			get
			{
				return _fieldMinimumWidth;
			}
	
			// Each change goes to the server inside a TransactionScope and is recorded for
			// rollback before the local field changes.
			set
			{
                // Sig property.
                if (this._fieldMinimumWidth.Equals(value))
				{	
					// Exact double equality: the same value makes no server call, transaction or
					// undo entry, but a value that differs only by rounding noise still goes
					// through.
					return;
				}

                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {

				    lock(LockObject)
				    {
                        // Set number of loop cycles for Channel Reliability Checking.
						var retryCount = 0;

						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// Reliable Channel loop.
							try
							{
									// Force a check if connected.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }

								// The server is updated first; if every retry fails, the local
								// field keeps its old value and no rollback entry is added.
								GetChannel().set_MinimumWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// The old value is recorded only after the server accepted the new
								// one, so undo restores exactly what was replaced. Moving this
								// above the server call would record changes that never happened.
								this.RollbackManager.Set((double)this._fieldMinimumWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MinimumWidth, this);
                                this._fieldMinimumWidth = value;
	                            this.SessionInstance.IsServiceAlive = true;
	                            break;
							}
							catch (CommunicationException cex)
							{
								SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
							}
							catch (SocketException ex)
							{
								SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (Exception ex)
							{							
								Logger.DoLog("BoardWidthRestriction:double MinimumWidth: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
                    }

                    // The commit runs even when all retries ran out without success, because the
                    // loop ends without throwing.
                    transactionScope.Commit();
                }
			}
		}

        /// <summary>
        /// Same metadata-only range as MinimumWidth; nothing here checks that the maximum is at
        /// least the minimum.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 5000)]
        [System.ComponentModel.DefaultValue(216)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Documentation("Maximum width of a board in millimeters.")]
        [Model(true)]
        public double MaximumWidth
		{
			get
			{
				return _fieldMaximumWidth;
			}
	
			set
			{
                // Sig property.
                if (this._fieldMaximumWidth.Equals(value))
				{	
					return;
				}

                // Same sequence as the MinimumWidth setter: server write, then rollback record,
                // then local field, all inside a committed transaction.
                using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {

				    lock(LockObject)
				    {
                        // Set number of loop cycles for Channel Reliability Checking.
						var retryCount = 0;

						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// Reliable Channel loop.
							try
							{
									// Force a check if connected.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }

								// If this fails on every attempt, _fieldMaximumWidth is left
								// unchanged and nothing is recorded for undo.
								GetChannel().set_MaximumWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// This must stay after the successful server call and before the
								// field write, so that the stored value is the previous one.
								this.RollbackManager.Set((double)this._fieldMaximumWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MaximumWidth, this);
                                this._fieldMaximumWidth = value;
	                            this.SessionInstance.IsServiceAlive = true;
	                            break;
							}
							catch (CommunicationException cex)
							{
								SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
							}
							catch (SocketException ex)
							{
								SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (Exception ex)
							{							
								Logger.DoLog("BoardWidthRestriction:double MaximumWidth: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
                    }

                    transactionScope.Commit();
                }
			}
		}

        /// <summary>
        /// Model(false): this value is fetched from the server on every read and never cached or
        /// updated by notifications.
        /// </summary>
        [Model(false)]
        public ArrayList MaximumWidthSuggestions
		{
			get
			{
			    ArrayList arrayListReturn = null;

                // Set number of loop cycles for Channel Reliability Checking.
		        var retryCount = 0;

			    // Without a session there is no channel, and the getter returns null without
			    // trying the server.
			    if (this.SessionInstance != null)
                {
			        lock(LockObject)
			        {
				        // Returns null as well when all retries are used up, so callers must
				        // handle null, not only an empty list.
				        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				        {
					        // Reliable Channel loop.
					        try
					        {
							        // Force a check if connected.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }

						        arrayListReturn = GetChannel().get_MaximumWidthSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
					        }
					        catch (CommunicationException cex)
					        {
						        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
					        }
					        catch (SocketException ex)
					        {
						        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					        }
					        catch (Exception ex)
					        {							
						        Logger.DoLog("BoardWidthRestriction:System.Collections.ArrayList MaximumWidthSuggestions: Got exception!", Logger.LogLevel.Error, ex);
						        throw;
					        }
				        }
                    }
                }

                return arrayListReturn;
			}
		}
		#endregion

        #region OnUpdatedAssociation

        /// <summary>
        /// Tells the server that this object's association type changed, using the same transport
        /// retry policy.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
		    if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction.OnUpdatedAssociation()");
		    }

            // Set number of loop cycles for Channel Reliability Checking.
		    var retryCount = 0;

			lock(LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					// Reliable Channel loop.
					try
					{
							// Force a check if connected.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

						// ServerObjectId is passed in the first position, where other calls pass
						// OID_Long; the operation name shows an int and long argument order, so
						// keep the argument order as it is.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
					}
					catch (CommunicationException cex)
					{
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, this.SessionInstance);
					}
					catch (SocketException ex)
					{
						SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (Exception ex)
					{					
						Logger.DoLog("BoardWidthRestriction.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}			
		}
		#endregion

        #region Channels

        /// <summary>
        /// The channel is looked up from the session on every call rather than held, so a channel
        /// that was rebuilt after a reconnect is picked up on the next attempt.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoardWidthRestriction GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoardWidthRestriction>("IBoardWidthRestriction", this.SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return this.GetChannel();
        } 
        #endregion
        
        #region Framework Callbacks


        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Call the custom create notification handler for any additional Create processing.
            this.OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns false if the delete message does not have the OID of any child objects, otherwise returns true.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of the Object that is to be deleted.</param>
        /// <returns>Boolean.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Call the custom handler for a delete sub object notification.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Every property write goes through SetVersionAndUpdate with the packet version, so the
        /// base can skip out-of-date packets. Properties this class does not know go to the custom
        /// handler.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Update properties.
            foreach (var packet in notificationUpdate.Packets)
            {
                // Get the new version for this update.
                var nVersion = packet.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MaximumWidth:
                        // The cast to double fails with an exception if NewValue is not a boxed
                        // double, so the server must send this property as a double.
                        SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MaximumWidth), nVersion, ref this._fieldMaximumWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MinimumWidth:
                        SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardWidthRestriction_MinimumWidth), nVersion, ref this._fieldMinimumWidth, (double)packet.NewValue);
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Find Functions

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Recursively check to see if nOid is in the child hierarchy starting from 
            // here and down through the child sub object hierarchy.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs the search result from the finally block, so a lookup that throws still logs "did
        /// not find".
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Recursively check to see if nOid is in the child hierarchy starting from 
            // here and down through the child sub object hierarchy.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObject({0})", nOid, this.OID_Long);                
            }

            try
            {
                objectReturn = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectReturn != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindObject({0}) found object type: {1}", nOid, objectReturn.GetType().Name, this.OID_Long);   
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);   
                }
            }

            return objectReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Perform a recursive  search finding the Object starting at the 
            // current code and searching all child objects and their 
            // referenced objects within the same server.
            return FindObjectDeep((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Perform a recursive  search finding the Object starting at the 
            // current code and searching all child objects and their 
            // referenced objects within the same server.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);                
            }

            try
            {
                objectReturn = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectReturn != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectReturn.GetType().Name, this.OID_Long);   
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);   
                }
            }

            return objectReturn;
        }

        #endregion
        #region GetChildrenObjects

        /// <summary>
        /// Method to get a list/collection of child ServerObjects under the 
        /// current sub-object hierarchy.  This function is called recursively 
        /// until the entire ServerObject hierarchy is compiled.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked first because the finally block below reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);                
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                
                // Logged from finally: after an exception the count shows whatever was added
                // before the failure.
                Logger.DoLog("BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
		}
		
		/// <summary>
		/// Method to get a list/collection of child sub-objects under the current sub-object hierarchy.
		/// This function is called recursively until the entire sub-object hierarchy is compiled.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }           
            
            try
			{
                InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardWidthRestriction.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        #endregion

        #region Find Functions

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // From this gateway ServerObject, find the corresponding ServerObject using 
            // the ServerObjectId to identify the sub-tree which it is in.
            return FindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // From this gateway ServerObject, find the corresponding ServerObject using 
            // the ServerObjectId to identify the sub-tree which it is in.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);                
            }

            try
            {
                objectReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectReturn != null)
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectReturn.GetType().Name, this.OID_Long);   
                }
                else
                {
                    Logger.DoLog("BoardWidthRestriction[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);   
                }
            }

            return objectReturn;
        }
        #endregion

        #region IsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            // Perform a recursive search finding the child sub-object that contains the 
            // current [nOid] in its' hierarchy.
            return IsReferencedInHierarchy((long)nOid);
		}

        public override bool IsReferencedInHierarchy(long nOid)
		{
            // Perform a recursive search finding the child sub-object that contains the 
            // current [nOid] in its' hierarchy.
            var fReturn = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);                
            }

            try
            {
                fReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("BoardWidthRestriction[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fReturn, this.OID_Long);                
            }

            return fReturn;
		}
        #endregion

        #region Internal Functions

        /// <summary>
        /// Only the first property in the operation is applied; other entries are ignored by this
        /// method.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            const string undo = "Undo";
            var undoProperty = operation[0];

            switch (undoProperty.Id)
            {
                case PropertyId.BoardWidthRestriction_MaximumWidth:
                    // Only the local field is restored; no server call is made here, so keeping
                    // the server in sync is left to whoever runs the undo.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + undoProperty.Id + "] Value ] [" + this._fieldMaximumWidth + "] Orig Value = [" + (undoProperty.Value == null ? null : undoProperty.Value.ToString()) + "].", undo);
                    // Throws if the stored value is null or is not a boxed double; the setters
                    // always record a double here.
                    this._fieldMaximumWidth = (double)undoProperty.Value;
                    break;
                case PropertyId.BoardWidthRestriction_MinimumWidth:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + undoProperty.Id + "] Value ] [" + this._fieldMinimumWidth + "] Orig Value = [" + (undoProperty.Value == null ? null : undoProperty.Value.ToString()) + "].", undo);
                    this._fieldMinimumWidth = (double)undoProperty.Value;
                    break;
                default:
                    this.OnCustomUndo(undoProperty.Id, undoProperty.Value);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Perform a recursive  search finding the Object starting at the 
            // current code and searching all child objects and their 
            // referenced objects within the same server.
            return this.InternalFindObjectDeep((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Perform a recursive  search finding the Object starting at the 
            // current code and searching all child objects and their 
            // referenced objects within the same server.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal method that assumes the caller is playing nice which mainly means that it expects 
        /// that the caller already checked to see if the object is loaded.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increment the hierarchy level.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
        /// <summary>
        /// Internal method that assumes the caller is playing nice which mainly means that it expects 
        /// that the caller already checked to see if the object is loaded.  This function adds the
        /// current object to the list and all child objects from this class.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, giving a pre-order list that includes
                // the object the search started from.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // From this gateway ServerObject, find the corresponding ServerObject using 
            // the ServerObjectId to identify the sub-tree which it is in.
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // From this gateway ServerObject, find the corresponding ServerObject using 
            // the ServerObjectId to identify the sub-tree which it is in.
            try
            {
                // This object is not a server object, so it never matches itself and the search is
                // always delegated to the custom handler.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Perform a recursive search finding the child sub-object that contains the 
            // current [nOid] in its' hierarchy.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Perform a recursive search finding the child sub-object that contains the 
            // current [nOid] in its' hierarchy.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardWidthRestriction.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion      
    }
}
