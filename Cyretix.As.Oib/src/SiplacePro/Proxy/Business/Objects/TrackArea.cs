/*
 * Mirrors one track area record held by a remote service as a local proxy object. Constructors and
 * Reload fetch a contract record over a typed channel, and LoadData copies it into private fields
 * and resolves the attached feeder proxy. Setters and methods push each change to the service
 * first, then record the old value with the rollback manager and update the field, inside a
 * session transaction and under the object's lock. Server notifications, Undo, and the find and
 * child-walk methods read or rewrite the same fields. Every remote call uses one retry pattern
 * that reads and sets the session's IsServiceAlive flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Security;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    
    /// <summary>
    /// Serializable so the proxy can be stored and restored. IDeserializationCallback lets it
    /// rebuild its session link and cache entry afterwards. IUndo lets the rollback manager hand
    /// recorded values back. IProxy exposes the raw service channel.
    /// </summary>
    [Serializable()]
    public sealed class TrackArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        
        #region Constructors
        /// <summary>
        /// Creates a new record on the service, seeded with whichever arguments are non-null, then
        /// loads the returned record into this object. No session is passed to a base constructor
        /// here, so SessionInstance comes from whatever the base class provides by default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]        
        public TrackArea(Nullable<Int32> nStartTrack, Nullable<Int32> nEndTrack, Nullable<Boolean> bLoaded, IFeeder objFeeder, Nullable<Double> dTrackWidth, Nullable<Double> dTrackLength, Nullable<Boolean> bBlocked)        
        {       
			if (Logger.IsDebugEnabled)
			{
			    // The message is a fixed string: the argument values named in it are not formatted
			    // in, so it shows only that construction started.
			    Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
			}
						
            // The transaction scope encloses the whole retry loop, so Commit runs only once the
            // loop has been left. An exception escaping the loop skips Commit and goes straight to
            // the scope's disposal.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // One counter serves the whole loop: the alive probe and both communication-error
                // handlers receive it by reference, and the loop condition re-reads it on every
                // pass.
                Int32 retryAttempts = 0;
                // LockObject serialises this creation against the object's other locked members,
                // such as LoadData, which takes the same lock again on the same thread.
                lock (LockObject)
                {
                    // The loop is left in three ways: break after a successful call, a rethrown
                    // exception, or retryAttempts reaching MaxNumberOfRetryAttempts. With a
                    // maximum of 3 and a counter that reaches 3, no further pass runs and the
                    // constructor finishes without a created record.
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The remote call is attempted only when the session says the service
                            // is alive or is still initializing. Otherwise ForceCheckAlive probes
                            // the service on this pass, and the next pass tests the flag again.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                            }
                            else
                            {  
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data;
                                // A fresh contract object is filled field by field. A null
                                // argument leaves that member at the contract object's initial
                                // value, so callers can seed any subset of the properties.
                                data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
                                
                                if (nStartTrack != null)
                                {
                                    data.StartTrack = nStartTrack.Value;
                                }
                                
                                if (nEndTrack != null)
                                {
                                    data.EndTrack = nEndTrack.Value;
                                }
                                
                                if (bLoaded != null)
                                {
                                    data.Loaded = bLoaded.Value;
                                }
                                
                                // The feeder is sent as a bare reference: a new contract IFeeder
                                // carrying only the proxy's OID_Long, with none of the feeder's
                                // other data.
                                if (objFeeder != null)
                                {
                                    data.Feeder = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder();
                                    data.Feeder.OID_Long = objFeeder.OID_Long;
                                }
                                
                                if (dTrackWidth != null)
                                {
                                    data.TrackWidth = dTrackWidth.Value;
                                }
                                
                                if (dTrackLength != null)
                                {
                                    data.TrackLength = dTrackLength.Value;
                                }
                                
                                if (bBlocked != null)
                                {
                                    data.Blocked = bBlocked.Value;
                                }                            
                                
                                // The service answers with the created record, and LoadData turns
                                // it into local state, including the OID and the cache
                                // registration. IsServiceAlive is then set to true, and break ends
                                // the retry loop.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException communicationException)
                        {
                            // Communication failures are not rethrown here. The helper gets the
                            // counter by reference and the loop condition decides whether another
                            // pass follows.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                            
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // Socket errors go through the same helper as WCF communication
                            // errors, so both count against the same retry budget.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                            
                        }
                        catch(Exception ex)
                        {
                            // Any other exception is logged with the constructor signature and
                            // rethrown unchanged. This leaves the loop and the lock, and the
                            // transaction is left without Commit.
                            Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                            
                        }
                    }
                }
                // Reached after a successful creation or after the retry budget is used up; in the
                // second case Commit still runs although nothing was created.
                transactionScope.Commit();
            }            
        }
        
        /// <summary>
        /// Same flow as the overload above, but the base constructor binds the given session first.
        /// SessionInstance, GetChannel and the object cache then all refer to that session from the
        /// start of the body.
        /// </summary>
        public TrackArea(Nullable<Int32> nStartTrack, Nullable<Int32> nEndTrack, Nullable<Boolean> bLoaded, IFeeder objFeeder, Nullable<Double> dTrackWidth, Nullable<Double> dTrackLength, Nullable<Boolean> bBlocked, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)        
        {       
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
			}
						
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                Int32 retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                            }
                            else
                            {  
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data;
                                data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
                                
                                if (nStartTrack != null)
                                {
                                    data.StartTrack = nStartTrack.Value;
                                }
                                
                                if (nEndTrack != null)
                                {
                                    data.EndTrack = nEndTrack.Value;
                                }
                                
                                if (bLoaded != null)
                                {
                                    data.Loaded = bLoaded.Value;
                                }
                                
                                if (objFeeder != null)
                                {
                                    data.Feeder = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder();
                                    data.Feeder.OID_Long = objFeeder.OID_Long;
                                }
                                
                                if (dTrackWidth != null)
                                {
                                    data.TrackWidth = dTrackWidth.Value;
                                }
                                
                                if (dTrackLength != null)
                                {
                                    data.TrackLength = dTrackLength.Value;
                                }
                                
                                if (bBlocked != null)
                                {
                                    data.Blocked = bBlocked.Value;
                                }                            
                                
                                // CreateWithInitialData goes out on the channel of the supplied
                                // session, so the new record belongs to that adapter connection.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                            
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                            
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                            
                        }
                    }
                }
                transactionScope.Commit();
            }            
        }
        #endregion
        
        #region Business Rules Related
        /// <summary>
        /// Called after SetTracks has committed. The track arguments are accepted but not read; the
        /// only step is BusinessRuleReload.
        /// </summary>
        private void OnSetTracksBusinessRuleCheck(Int32 lStartTrack, Int32 lEndTrack)        
        {           
            this.BusinessRuleReload();                  
        }
        
        /// <summary>
        /// Runs BusinessRuleReload and passes the given result straight back. The start track and
        /// feeder arguments are not read.
        /// </summary>
        private bool OnLoadFeederBusinessRuleCheck(Boolean proxyReturn, Int32 lStartTrack, IFeeder pFeeder)        
        {           
            this.BusinessRuleReload();                  
            return proxyReturn;
        }
        
        /// <summary>
        /// Called after SetTrackSize has committed, with the caller's original width and length,
        /// which are not read here.
        /// </summary>
        private void OnSetTrackSizeBusinessRuleCheck(Double dWidth, Double dLength)        
        {           
            this.BusinessRuleReload();                  
        }
        /// <summary>
        /// Invoked at the end of the Feeder setter, after its transaction scope has been committed
        /// and disposed and outside the object's lock.
        /// </summary>
        private void OnBusinessRuleCheckSetFeeder()        
        {           
            this.BusinessRuleReload();                  
        }
        
        #endregion
        /// <summary>
        /// Runs once the runtime has finished deserializing the object graph, so the fields
        /// restored from the stream can be wired back into a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // The shared deserialization session is attached before the cache and parent steps
            // below, which depend on the session.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            
            // Only resource objects are put back into the static non-server cache, and only when
            // _session is set, keyed by the deserialized OID_Long.
            if ((this._session != null) && (this.IsResourceObject == true))
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, after the session and cache entry are in place.
            this.SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Asks the service for a blank record through Create and loads it. Unlike the overloads
        /// that take initial data, no transaction scope surrounds this call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackArea()
            
        {
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting TrackArea()");
			}			
			
            Int32 retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                        }
                        else
                        {

                            // Create takes no arguments, so every field starts at what the service
                            // puts in the new record. LoadData then copies it in and registers the
                            // OID.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("TrackArea(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                        
                    }
                }
            }
        }
        
        /// <summary>
        /// Same blank creation as above, but the base constructor first binds the supplied session,
        /// so the channel and cache used are that session's.
        /// </summary>
        public TrackArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting TrackArea()");
			}			
			
            Int32 retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                        }
                        else
                        {

                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("TrackArea(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                        
                    }
                }
            }
        }
        #region Constructors
        /// <summary>
        /// Wraps a record the service has already delivered, so no remote call is made. The parent
        /// is set before LoadData. The sub-object cache entry is added only after LoadData has set
        /// the OID.
        /// </summary>
        internal TrackArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // This constructor alone passes true as the second SetParent argument; the other
            // internal constructors pass false.
            this.SetParent(parent, true, true);
            this.LoadData(data);            
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Variant that also records the association id under which the parent holds this object.
        /// _aid is assigned after LoadData and later sent by OnUpdatedAssociation as an Int32.
        /// </summary>
        internal TrackArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a create notification; the base constructor receives the
        /// notification itself. Field values come only from the nested update packets, when there
        /// are any.
        /// </summary>
        internal TrackArea(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, is not
            // called on this path.
            this.UpdateObjectType(ObjectType.TrackArea);
            
            // Without nested update packets the fields keep their default values, and IsLoaded is
            // still set true below.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The nested packets go through the same ProcessUpdateNotification used for later
                // server updates, so each field is set through SetVersionAndUpdate with its
                // version.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates a placeholder with no data fetched or applied: all fields stay at their
        /// defaults. Because IsLoaded is set true, a resource object made this way will return
        /// early from every later LoadData.
        /// </summary>
        internal TrackArea(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.TrackArea);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        
        #region Loaders
        /// <summary>
        /// Typed entry point used through the base class. Data that is not a TrackArea contract
        /// record is silently ignored, and the object is left unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea dataRef = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea;
            if (dataRef != null)
            {
                this.LoadData(dataRef);
            }
        }
        
        /// <summary>
        /// Copies a contract record into this proxy under the object's lock. It is shared by
        /// creation, the data constructors, Reload and LoadDataFromBase.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data)
        {
            lock(this.LockObject)
            {
                //If we've already loaded and we are resource object, we should not reload!
                if (this.IsLoaded && (this.IsResourceObject==true))
                {
                    //in this scenario we don't want to set any changes in this object.
                    return;
                }
                
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TrackArea with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are overwritten. If any step below throws, it
                // is left false, so a resource object can still be loaded later.
                this.IsLoaded = false;
                // A negative OID is a temporary client id. If the session has a mapping for it,
                // the data object itself is rewritten. For example, with MapOids mapping -5 to
                // 1042, data.OID_Long becomes 1042 before SetOid.
                if(data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration happens after SetOid, so the newly-created cache entry uses the
                // final, possibly remapped, OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                
                this._fieldStartTrack = data.StartTrack;
                this._fieldEndTrack = data.EndTrack;
                this._fieldLoaded = data.Loaded;
                this._fieldTrackWidth = data.TrackWidth;
                this._fieldTrackLength = data.TrackLength;
                // Species_Int is cast straight to the enum with no range check, so an integer with
                // no named member is kept as an unnamed enum value.
                this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
                this._fieldBlocked = data.Blocked;
                
                // Resolves the feeder by the type code on the incoming record. Each branch either
                // refreshes the existing proxy or obtains one through ObjectInstanceHelper,
                // passing this object as the parent.
                if (data.Feeder != null)
                {
                    // For type code 128 the LinearFeeder contract and proxy types are used. If the
                    // current feeder has the same OID it is refreshed in place, so callers holding
                    // that proxy see the new data. Otherwise GetOrCreateBaseInterface supplies the
                    // proxy.
                    if (data.Feeder.ObjectType_Int == 128)
                    {
                        if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            
                            ((LinearFeeder) this._fieldFeeder).LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)data.Feeder));
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, LinearFeeder>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)data.Feeder, this);
                        }
                    }
                    // The five type codes are tested with separate if statements, and one value
                    // can match at most one test. A code matching none of them leaves _fieldFeeder
                    // exactly as it was.
                    if (data.Feeder.ObjectType_Int == 127)
                    {
                        if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            
                            ((MatrixTrayFeeder) this._fieldFeeder).LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder));
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, MatrixTrayFeeder>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder, this);
                        }
                    }
                    // Same refresh-or-obtain pattern for code 220 with the TapeFeeder types. The
                    // in-place cast assumes a feeder keeps its concrete type for a given OID.
                    if (data.Feeder.ObjectType_Int == 220)
                    {
                        if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            
                            ((TapeFeeder) this._fieldFeeder).LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)data.Feeder));
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, TapeFeeder>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)data.Feeder, this);
                        }
                    }
                    // Code 219 pairs with the TrayFeeder contract and proxy types.
                    if (data.Feeder.ObjectType_Int == 219)
                    {
                        if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            
                            ((TrayFeeder) this._fieldFeeder).LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)data.Feeder));
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, TrayFeeder>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)data.Feeder, this);
                        }
                    }
                    // Code 376 pairs with the ProcessingFeeder contract and proxy types.
                    if (data.Feeder.ObjectType_Int == 376)
                    {
                        if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            
                            ((ProcessingFeeder) this._fieldFeeder).LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder));
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder, this);
                        }
                    }
                    
                }
                else
                {
                    // A record without a feeder clears the local link.
                    this._fieldFeeder = null;
                }
                
                
                // Resource objects are also placed in the static non-server cache, which is what
                // lets the early-return check at the top skip their later reloads.
                if(this.IsResourceObject == true)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(ObjectType.TrackArea);
                // The completion hook receives the raw record after every field and the feeder
                // have been set.
                this.OnLoadDataComplete(data);
                
                // Set last, so a true value means every step above finished.
                this.IsLoaded = true;
            }
        }
        #endregion
                
        /// <summary>
        /// Re-reads this record from the service and applies it through LoadData. It uses the same
        /// retry loop as the constructors, but without a transaction scope.
        /// </summary>
        public override void Reload()
        {
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting TrackArea.Reload()");
			}			
			
            Int32 retryAttempts = 0;
            lock(this.LockObject)
            {
                while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            // The record is identified by OID, parent id and server object id, the
                            // same triple every remote call in this class sends.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            // Because LoadData returns early for a resource object that is already
                            // loaded, Reload fetches the data but applies nothing for such
                            // objects.
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("TrackArea.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        //Properties for class TrackArea
        
        [DefaultValue(0)]
        [Documentation("Where first track feeder will begin (0 for empty).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 StartTrack
        {
            // Returns the local copy only. Changes made on the service arrive through
            // ProcessUpdateNotification, Reload or Undo.
            get
            {
                return this._fieldStartTrack;
            }
            set
            {
                // An equal value returns before any transaction, lock or remote call, so assigning
                // the current value sends nothing and leaves no rollback entry.
                if (this._fieldStartTrack.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    // The remote set comes first: if it throws, neither the
                                    // rollback entry nor the field changes. When changing
                                    // StartTrack from 3 to 7, RollbackManager.Set receives 3,
                                    // which Undo later writes back.
                                    this.GetChannel().set_StartTrack_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldStartTrack, PropertyId.TrackArea_StartTrack, this);
                                    this._fieldStartTrack = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // If the retry budget runs out, the field keeps its old value but Commit still
                    // runs.
                    transactionScope.Commit();
                }   
            }
        }
        
        [DefaultValue(0)]
        [Documentation("Last track feeder will occupy (Returns '0' if empty).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 EndTrack
        {
            // No remote call is made; the value reflects the last load, notification, successful
            // set or undo.
            get
            {
                return this._fieldEndTrack;
            }
            set
            {
                if (this._fieldEndTrack.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    // EndTrack is sent on its own. The service is not asked to
                                    // check it against StartTrack here; SetTracks is the call that
                                    // sends both values together.
                                    this.GetChannel().set_EndTrack_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldEndTrack, PropertyId.TrackArea_EndTrack, this);
                                    this._fieldEndTrack = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:int EndTrack: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
            }
        }
        
        [DefaultValue(false)]
        [Documentation("Returns 'True' if a feeder is loaded on a track area. Default: False")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean Loaded
        {
            // Reads the cached flag only; it is not re-queried from the service on access.
            get
            {
                return this._fieldLoaded;
            }
            set
            {
                if (this._fieldLoaded.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    // As with the other setters, the flag is sent to the service
                                    // before the old value is recorded and the field is
                                    // overwritten.
                                    this.GetChannel().set_Loaded_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldLoaded, PropertyId.TrackArea_Loaded, this);
                                    this._fieldLoaded = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:bool Loaded: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
            }
        }
        
        [DefaultValue(0)]
        [Documentation("The dimension Y of an individual track in current track area.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double TrackWidth
        {
            get
            {
                return this._fieldTrackWidth;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0. Assigning
                // either of those when the other form is stored therefore returns early without a
                // remote call.
                if (this._fieldTrackWidth.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    this.GetChannel().set_TrackWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldTrackWidth, PropertyId.TrackArea_TrackWidth, this);
                                    this._fieldTrackWidth = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:double TrackWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
            }
        }
        
        [DefaultValue(0)]
        [Documentation("The dimension X of an individual track in this track area.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double TrackLength
        {
            get
            {
                return this._fieldTrackLength;
            }
            set
            {
                if (this._fieldTrackLength.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    // The double is passed to the service unchanged: no rounding,
                                    // clamping or unit conversion happens on this side.
                                    this.GetChannel().set_TrackLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldTrackLength, PropertyId.TrackArea_TrackLength, this);
                                    this._fieldTrackLength = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:double TrackLength: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
            }
        }
        
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
        {
            // Read-only locally: the field changes only through LoadData or a Species update
            // packet. Undo has no Species case, so such a rollback goes to OnCustomUndo.
            get
            {
                return this._fieldSpecies;
            }
        }
        
        [DefaultValue(false)]
        [Documentation("Specify if the track area is blocked, which means no feeder can be setup.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean Blocked
        {
            get
            {
                return this._fieldBlocked;
            }
            set
            {
                if (this._fieldBlocked.Equals(value)) 
                {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
								    
                                    // Blocked follows the same order as every primitive setter:
                                    // remote set, then rollback record, then field.
                                    this.GetChannel().set_Blocked_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldBlocked, PropertyId.TrackArea_Blocked, this);
                                    this._fieldBlocked = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:bool Blocked: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
            }
        }
        
        [Documentation("Link to the IFeeder interface, which enables users to access all feeders.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Union)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder Feeder
        {
            get
            {
                return this._fieldFeeder;
            }
            set
            {
                // The early return needs a non-null current feeder whose Equals accepts the value.
                // Assigning null while already null still runs the whole remote path with a null
                // OID.
                if (this._fieldFeeder != null && this._fieldFeeder.Equals(value)) 
                {
                    return;
                }
                
                // The new feeder is checked against this object's session before any transaction
                // or remote call starts.
                this.ValidateObjectSessionInstances(value);
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Whenever the old feeder differs by reference from the new
                                    // value, RemoveFromSubObjectCacheAndSetParentNull is called on
                                    // it. This happens before the remote set on this pass.
                                    if (this._fieldFeeder != null && this._fieldFeeder != value)
                                    {
                                        ((ObjectBase)this._fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    
                                    if (value != null)
                                    {
                                        // Only the feeder's OID goes to the service. The rollback
                                        // entry holds the previous proxy, possibly null, so Undo
                                        // can restore that exact instance.
                                        this.GetChannel().set_Feeder_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        this.RollbackManager.Set(this._fieldFeeder, PropertyId.TrackArea_Feeder, this);
                                        // Locally the new proxy becomes this track area's child:
                                        // its parent is set to this object and it is added to the
                                        // sub-object cache under this object.
                                        this._fieldFeeder = value;
                                        ((ObjectBase)this._fieldFeeder).SetParent(this, false, true);
                                        ((ObjectBase)this._fieldFeeder).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID to the service and records the
                                        // previous feeder for rollback.
                                        this.GetChannel().set_Feeder_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        this.RollbackManager.Set(this._fieldFeeder, PropertyId.TrackArea_Feeder, this);
                                        this._fieldFeeder = null;
                                    }
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);

                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);

                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("TrackArea:ProxyBizi.IFeeder Feeder: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }   
                // Runs after the transaction, outside the lock, and also when the retry budget ran
                // out without the feeder being sent.
                OnBusinessRuleCheckSetFeeder();
            }
        }
        
        //Methods for class TrackArea
        public void SetTracks(Int32 lStartTrack, Int32 lEndTrack)
        {
            // Sends both track numbers in one remote call. The local StartTrack and EndTrack
            // fields are not written and nothing is recorded with the rollback manager. The
            // follow-up hook then runs BusinessRuleReload.
            try
            {            
                Int32 _lStartTrack = lStartTrack;
                Int32 _lEndTrack = lEndTrack;
                
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Here the inner catches handle only communication and socket errors.
                            // Any other exception reaches the outer catch, which logs and rethrows
                            // it; this also covers exceptions from the business-rule hook.
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    this.GetChannel().SetTracks_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, _lStartTrack, _lEndTrack );
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // Receives the caller's original arguments, after the transaction has committed
                // and outside the lock.
                OnSetTracksBusinessRuleCheck(lStartTrack, lEndTrack);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.SetTracks(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        public Int32 CountTracks()
        {
            // Returns the count the service reports; no local field is consulted. If the retry
            // budget runs out first, the initial 0 is returned, which looks the same as a real
            // count of zero.
            try
            {
                Int32 lReturnCount = 0;
                
                Int32 retryAttempts = 0;
                // Unlike SetTracks, no transaction scope is opened around this call.
                lock(this.LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                            }
                            else
                            {
                                lReturnCount = this.GetChannel().CountTracks_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId );
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                }
                return lReturnCount;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.CountTracks(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        public Boolean Fit(Int32 lStartTrack, Int32 lEndTrack)
        {
            // Passes the proposed start and end track to the service's Fit call and returns its
            // answer uncached. The result is false both for a negative answer and when no call
            // succeeded.
            try
            {            
                Int32 _lStartTrack = lStartTrack;
                Int32 _lEndTrack = lEndTrack;
                
                Boolean lReturnValue = false;
                
                lock(this.LockObject)
                {
                    Int32 retryAttempts = 0;
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                            }
                            else
                            {
                                lReturnValue = this.GetChannel().Fit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, _lStartTrack, _lEndTrack );
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                }
                return lReturnValue;            
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.Fit(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        public void GetTrackSize(out Double pdWidth, out Double pdLength)
        {
            // Both out parameters are zeroed first, and the service results land in locals that
            // are copied out after the loop. A caller therefore gets 0 and 0 if the retry budget
            // runs out.
            try
            {
                Double pdWidth_ = 0;
                Double pdLength_ = 0;
                
                pdWidth = 0;
                pdLength = 0;
                
                Int32 retryAttempts = 0;
                lock(this.LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                            }
                            else
                            {
                                // The size is read from the service, not from the TrackWidth and
                                // TrackLength fields, so it can differ from them until those
                                // fields are refreshed.
                                this.GetChannel().GetTrackSize_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, out pdWidth_, out pdLength_ );
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                }
                pdWidth = pdWidth_;
                pdLength = pdLength_;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.GetTrackSize(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        public void SetTrackSize(Double dWidth, Double dLength)
        {
            // Mirrors SetTracks: one remote call, no local TrackWidth or TrackLength write and no
            // rollback entry. Then OnSetTrackSizeBusinessRuleCheck runs with the caller's values.
            try
            {            
                Double dWidth_ = dWidth;
                Double dLength_ = dLength;
                
                using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    Int32 retryAttempts = 0;
                    lock(this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    this.GetChannel().SetTrackSize_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, dWidth_, dLength_ );
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnSetTrackSizeBusinessRuleCheck(dWidth, dLength);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.SetTrackSize(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        //Other methods
        protected override void OnUpdatedAssociation()
        {
			// Sends the association id held in _aid to the service as an Int32, using the retry
			// loop without a transaction scope.
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting TrackArea.OnUpdatedAssociation()");
			}			
			
            Int32 retryAttempts = 0;
            lock(this.LockObject)
            {
                while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                        }
                        else
                        {

                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (Int32)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("TrackArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the typed service channel from SessionManager under the key "ITrackArea" for
        /// this object's session on every call. Every remote operation therefore uses whichever
        /// session this object is bound to at that moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackArea GetChannel()
        {
            return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackArea)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackArea>("ITrackArea",this.SessionInstance)));
        }
        /// <summary>
        /// Explicit IProxy implementation; callers must go through the interface to reach the raw
        /// channel.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Handles a server notification that a sub-object was created. Only the feeder slot is
        /// handled directly; everything else goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Association id 279 is the only one handled here; any other id is passed to
            // OnCustomProcessCreateNotification.
            if (notificationCreate.AID_Int == 279)
            {
                if (notificationCreate.ObjectType_Int == 128)
                {
                    // An existing feeder with a non-zero OID is kept, so a repeated notification
                    // does not replace the proxy. An empty slot, or one holding OID 0, is filled.
                    if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
                    {
                        _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LinearFeeder>(this.SessionInstance, notificationCreate, this);
                    }
                }
                
                // The type-code tests match those in LoadData. Under id 279, a code with no branch
                // leaves the slot untouched and does not reach the custom hook.
                if (notificationCreate.ObjectType_Int == 127)
                {
                    if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
                    {
                        _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MatrixTrayFeeder>(this.SessionInstance, notificationCreate, this);
                    }
                }
                
                if (notificationCreate.ObjectType_Int == 220)
                {
                    if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
                    {
                        _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TapeFeeder>(this.SessionInstance, notificationCreate, this);
                    }
                }
                
                if (notificationCreate.ObjectType_Int == 219)
                {
                    if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
                    {
                        _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TrayFeeder>(this.SessionInstance, notificationCreate, this);
                    }
                }
                
                if (notificationCreate.ObjectType_Int == 376)
                {
                    if (_fieldFeeder == null || _fieldFeeder.OID_Long == 0)
                    {
                        _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProcessingFeeder>(this.SessionInstance, notificationCreate, this);
                    }
                }
                
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// Returns true when the deleted OID was this object's feeder, after detaching it.
        /// Otherwise the answer comes from the custom hook.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {   
            if (this._fieldFeeder != null && this._fieldFeeder.OID_Long == nDeleteSubObjectOid)
            {
                // RemoveSubObject is called on the named server parent only when one is set; the
                // local link is cleared in either case.
                if (this.ServerParentNamed != null)
                {
                    (this.ServerParentNamed).RemoveSubObject(_fieldFeeder);
                }
                this._fieldFeeder = null;
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            
        }
        
        /// <summary>
        /// Applies each packet of a server update in order. Each known property goes through
        /// SetVersionAndUpdate with the packet's version; unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
            {
                Int32 version = notificationPacket.Version;
                switch ((PropertyId)notificationPacket.PropertyId_Int)
                {
                    case PropertyId.TrackArea_StartTrack:
                        // NewValue is cast to the field's type and handed over with the version,
                        // so SetVersionAndUpdate decides whether the field is written.
                        this.SetVersionAndUpdate(PropertyId.TrackArea_StartTrack, version, ref this._fieldStartTrack, (Int32)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_EndTrack:
                        this.SetVersionAndUpdate(PropertyId.TrackArea_EndTrack, version, ref this._fieldEndTrack, (Int32)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_Loaded:
                        this.SetVersionAndUpdate(PropertyId.TrackArea_Loaded, version, ref this._fieldLoaded, (Boolean)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_TrackWidth:
                        this.SetVersionAndUpdate(PropertyId.TrackArea_TrackWidth, version, ref this._fieldTrackWidth, (Double)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_TrackLength:
                        this.SetVersionAndUpdate(PropertyId.TrackArea_TrackLength, version, ref this._fieldTrackLength, (Double)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_Species:
                        // The species value is cast to the enum, with the same lack of range check
                        // as in LoadData.
                        this.SetVersionAndUpdate(PropertyId.TrackArea_Species, version, ref this._fieldSpecies, (Business.Types.FeederSpecies)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_Blocked:
                        this.SetVersionAndUpdate(PropertyId.TrackArea_Blocked, version, ref this._fieldBlocked, (Boolean)notificationPacket.NewValue);
                        break;
                    
                    case PropertyId.TrackArea_Feeder:
                        // The feeder packet carries an Int64 OID rather than a record, so
                        // SetVersionAndUpdateInterface resolves the proxy from that id.
                        this.SetVersionAndUpdateInterface(PropertyId.TrackArea_Feeder, version, ref this._fieldFeeder, (Int64)notificationPacket.NewValue);
                        break;
                    
                    default:
                        // Property ids not listed here, including ones this class has no field
                        // for, go to the custom hook packet by packet.
                        this.OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                        
                }
            }
         }
        /// <summary>
        /// Widens the Int32 OID to Int64 and forwards it; no other logic.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return this.FindObject ((Int64) nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging. The result line is written in finally, outside
        /// the IsDebugEnabled check, so it appears on every call. After an exception it reports
        /// "did not find".
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                returnObject = this.InternalFindObject(nOid);
                return returnObject;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep ((Int64) nOid);
        }
        /// <summary>
        /// Same wrapper around InternalFindObjectDeep, with the same unconditional result logging.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                returnObject = this.InternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// The null check comes before any logging, so the finally block can safely read
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." ,bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Checks the list for null, then delegates to InternalGetChildSubObjects, which appends
        /// this object first.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject ((Int64) nServerObjectId);
        }
        /// <summary>
        /// Same wrapper pattern for a lookup by server object id.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                returnObject = this.InternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy ((Int64) nOid);
        }
        /// <summary>
        /// returnValue starts false, so after an exception the finally log reports false.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean returnValue = (Boolean)false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                returnValue = this.InternalIsReferencedInHierarchy(nOid);
                return returnValue;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrackArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.OID_Long);
            }
        }
        
        /// <summary>
        /// Rollback callback: only the first property of the operation is applied, and it is
        /// written straight into the field with no remote call. For example, a StartTrack entry
        /// holding 3 sets _fieldStartTrack back to 3.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            Object propValue = property.Value;
            
            switch (propertyId)
            {
            case PropertyId.TrackArea_StartTrack:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStartTrack.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString() : null) + "].", "Undo");
                Object tmpFieldStartTrack = this._fieldStartTrack;
                // The stored value is cast back to the field type, and the current value is saved
                // in a temporary first so the log line above can show both.
                this._fieldStartTrack = ((Int32)(propValue));
                propValue = (Int32)tmpFieldStartTrack;
                break;
            }
            case PropertyId.TrackArea_EndTrack:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldEndTrack.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString() : null) + "].", "Undo");
                Object tmpFieldEndTrack = this._fieldEndTrack;
                this._fieldEndTrack = ((Int32)(propValue));
                propValue = (Int32)tmpFieldEndTrack;
                break;
            }
            case PropertyId.TrackArea_Loaded:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLoaded.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString() : null) + "].", "Undo");
                Object tmpFieldLoaded = this._fieldLoaded;
                this._fieldLoaded = ((Boolean)(propValue));
                propValue = tmpFieldLoaded;
                break;
            }
            case PropertyId.TrackArea_TrackWidth:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTrackWidth.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString() : null) + "].", "Undo");
                Object tmpFieldTrackWidth = this._fieldTrackWidth;
                this._fieldTrackWidth = ((Double)(propValue));
                propValue = (Double)tmpFieldTrackWidth;
                break;
            }
            case PropertyId.TrackArea_TrackLength:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTrackLength.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString() : null) + "].", "Undo");
                Object tmpFieldTrackLength = this._fieldTrackLength;
                this._fieldTrackLength = ((Double)(propValue));
                propValue = (Double)tmpFieldTrackLength;
                break;
            }
            case PropertyId.TrackArea_Blocked:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBlocked.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString(): null) + "].", "Undo");
                Object tmpFieldBlocked = this._fieldBlocked;
                this._fieldBlocked = ((Boolean)(propValue));
                propValue = tmpFieldBlocked;
                break;
            }
            case PropertyId.TrackArea_Feeder:
            {
                
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFeeder?.ToString() + "] Orig Value = [" + ((propValue != null)? propValue.ToString(): null) + "].", "Undo");
                // Mirrors the Feeder setter locally: the current feeder is passed to
                // RemoveFromSubObjectCacheAndSetParentNull when it differs from the restored one.
                // A non-null restored feeder is then re-parented and re-added to the cache.
                if (this._fieldFeeder != null && this._fieldFeeder != ((Business.Interfaces.IFeeder)(propValue)))
                {
                                        ((ObjectBase)this._fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
                }
                
                Business.Interfaces.IFeeder tmpFieldFeeder = this._fieldFeeder;
                this._fieldFeeder = ((Business.Interfaces.IFeeder)(propValue));
                if (_fieldFeeder != null)
                {
                    ((ObjectBase)this._fieldFeeder).SetParent(this, false, true);
                    ((ObjectBase)this._fieldFeeder).AddToServerObjectSubObjectCache(this);
                }
                propValue = tmpFieldFeeder;
                break;
            }
            default:
            {
                // Covers every property without a case above, such as Species; the hook's return
                // value is not used.
                Object p = OnCustomUndo(propertyId,property.Value);
                
                break;
            }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject ((Int64) nOid);
        }
        /// <summary>
        /// Search order is this object, then the feeder's OID, then the feeder's own subtree, then
        /// the custom hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                IObject returnObj = null;
                if (this._fieldFeeder != null)
                {
                    if (this._fieldFeeder.OID_Long == nOid)
                    {
                        return this._fieldFeeder;
                    }
                    returnObj = ((InternalIObject)this._fieldFeeder).InternalFindObject(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                returnObj = this.OnInternalFindObject(nOid);
                return returnObj;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep ((Int64) nOid);
        }
        /// <summary>
        /// Same order as InternalFindObject; the only difference is that the feeder is searched
        /// with its own InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject returnObj = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                
                if (this._fieldFeeder != null)
                {
                    if (this._fieldFeeder.OID_Long == nOid)
                    {
                        return this._fieldFeeder;
                    }
                    returnObj = ((InternalIObject)this._fieldFeeder).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                returnObj = OnInternalFindObjectDeep(nOid);
                return returnObj;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject ((Int64) nServerObjectId);
        }
        /// <summary>
        /// Neither this object's OID nor the feeder's OID is compared directly: the id goes to the
        /// feeder's own search first and then to the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject returnObj = null;
                if (this._fieldFeeder != null)
                {
                    returnObj = ((InternalIObject)this._fieldFeeder).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                    {
                        return returnObj;
                    }
                }
                returnObj = this.OnInternalFindServerObject(nServerObjectId);
                return returnObj;
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call with level 2 passes 3 to both
                // the feeder and the hook. Resource feeders are skipped.
                ++nHierarchyLevel;
                if (this._fieldFeeder != null && !this._fieldFeeder.IsResourceObject)
                {
                    ((InternalIObject)this._fieldFeeder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #region Custom Code Region Pre InternalGetChildServerObjects
                #endregion
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is appended before its feeder, so the list is in parent-first order.
                // A resource or named feeder is not descended into.
                childObjects.Add(this);
                if (this._fieldFeeder != null && !this._fieldFeeder.IsResourceObject && !this._fieldFeeder.IsNamedObject)
                {
                    ((InternalIObject)this._fieldFeeder).InternalGetChildSubObjects(childObjects);
                }
                #region Custom Code Region Pre InternalGetChildSubObjects
                #endregion
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy ((Int64) nOid);
        }
        /// <summary>
        /// Returns true on the first hit in the same order as InternalFindObject: self, the
        /// feeder's OID, the feeder's subtree, then the custom hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldFeeder != null)
                {
                    if (this._fieldFeeder.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldFeeder).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrackArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        //Internal Fields for class TrackArea
        private int _fieldStartTrack;
        private int _fieldEndTrack;
        private bool _fieldLoaded;
        private double _fieldTrackWidth;
        private double _fieldTrackLength;
        /// <summary>
        /// Set only by LoadData and Species update packets, since the property has no setter.
        /// </summary>
        private Business.Types.FeederSpecies _fieldSpecies;
        private bool _fieldBlocked;
        /// <summary>
        /// Held as an interface. Refreshing, re-parenting and cache updates cast it to a concrete
        /// feeder type or to ObjectBase.
        /// </summary>
        private Business.Interfaces.IFeeder _fieldFeeder;
        
    }
}
