/*
 * Mirrors one track area of a remote object model on the client. Its track range, loaded and
 * blocked flags, track sizes, species and single feeder are cached in private fields, and each
 * write or command goes through a session-scoped service channel inside a retry loop driven by the
 * session's liveness flags. Property setters change the server first, then record the old value
 * with RollbackManager so IUndo.Undo can swap it back. LoadData and the notification handlers
 * refresh the cache from server data, and the find routines search the area, then its feeder, then
 * custom hooks.
 */
#pragma warning disable 1591
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Indexing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// The Track Area is the part of the machines internal magazine that holds feeders. The Track Blocks, represented
    /// by this Track Area interface are part of the Track Assembly, which in turn belongs to the magazine. 
    /// </summary>
    [Serializable()]
    public sealed class TrackArea : NonServerObjectBase, Architecture.Interfaces.IUndo, Architecture.Interfaces.IProxy, IDeserializationCallback	
    {
        #region Delegate Definitions

        #endregion

        #region Internals

        /// <summary>
        /// The one feeder this area holds, or null. LoadData builds it as one of five concrete
        /// classes chosen by the contract's object type. The Feeder setter, create and delete
        /// notifications and Undo also replace it, and every find and child-listing routine below
        /// recurses into it.
        /// </summary>
        Business.Interfaces.IFeeder _fieldFeeder;

        /// <summary>
        /// Cached first track index. It changes only after a successful set_StartTrack call,
        /// through LoadData, through an update notification or through Undo.
        /// </summary>
        int    _fieldStartTrack = 0;

        /// <summary>
        /// Cached last track index, kept in step by the same paths as the start track; nothing in
        /// this class checks it against the start track.
        /// </summary>
        int    _fieldEndTrack = 0;

        /// <summary>
        /// Cached loaded flag of the track area. It is separate from the base class IsLoaded, which
        /// marks whether this proxy's data has been filled in.
        /// </summary>
        bool    _fieldLoaded = false;

        /// <summary>
        /// Cached track width. SetTrackSize sends new sizes without writing this field, so it
        /// changes only through the TrackWidth setter, LoadData, update notifications or Undo.
        /// </summary>
        double    _fieldTrackWidth = 0;

        /// <summary>
        /// Cached track length, with the same update paths as the width. GetTrackSize reads both
        /// sizes from the server, not from these two fields.
        /// </summary>
        double    _fieldTrackLength = 0;

        /// <summary>
        /// Starts as Undefined and has no setter. It is taken from the integer Species_Int in
        /// LoadData and from update notifications, and Undo has no case for it, so an undo record
        /// for it goes to OnCustomUndo.
        /// </summary>
        Business.Types.FeederSpecies    _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined;

        /// <summary>
        /// Cached blocked flag. It is written only after the server accepts set_Blocked, or when
        /// server data or a notification arrives.
        /// </summary>
        bool    _fieldBlocked = false;

        #endregion

        #region Exposed Member Variables

        #endregion

        #region Events

        #endregion

        #region Event Handlers

        /// <summary>
        /// This method is called when Business Rule Engine is calling Method SetTracks.
        /// <para>/note TrackArea</para>
        /// </summary>
        private void OnSetTracksBusinessRuleCheck( int lStartTrack, int lEndTrack )
        {
            // SetTracks calls this only after its transaction block has finished. The track
            // arguments are not used; the object is refreshed through BusinessRuleReload rather
            // than by copying the new range into the local fields.
            BusinessRuleReload();
        }

        /// <summary>
        /// This method is called when Business Rule Engine is calling Method LoadFeeder.
        /// <para>/note TrackArea</para>
        /// </summary>
        private bool OnLoadFeederBusinessRuleCheck( bool proxyReturn , int lStartTrack, Business.Interfaces.IFeeder pFeeder )
        {
            // Refreshes the object and hands the server's result back unchanged, so the caller
            // gets the same boolean it would get without the hook.
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// This method is called when Business Rule Engine is calling Method SetTrackSize.
        /// <para>/note TrackArea</para>
        /// </summary>
        private void OnSetTrackSizeBusinessRuleCheck( double dWidth, double dLength )
        {
            // SetTrackSize does not write the cached width or length itself. This hook runs after
            // that method's commit and calls BusinessRuleReload; the size arguments are not used.
            BusinessRuleReload();
        }


        #endregion

        #region Construction and Finalization


        /// <param name="nStartTrack">Where first track feeder will begin (0 for empty).</param>
        /// <param name="nEndTrack">Last track feeder will occupy (Returns '0' if empty).</param>
        /// <param name="bLoaded">Returns 'True' if a feeder is loaded on a track area. Default: False</param>
        /// <param name="objFeeder">Link to the IFeeder interface, which enables users to access all feeders.</param>
        /// <param name="dTrackWidth">The dimension Y of an individual track in current track area.</param>
        /// <param name="dTrackLength">The dimension X of an individual track in this track area.</param>
        /// <param name="bBlocked">Specify if the track area is blocked, which means no feeder can be setup.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackArea(int? nStartTrack,
                        int? nEndTrack,
                        bool? bLoaded,
                        Business.Interfaces.IFeeder objFeeder,
                        double? dTrackWidth,
                        double? dTrackLength,
                        bool? bBlocked)
        {
            #region Constructor Logic

            // The start message is written only when debug logging is on. Its text lists the
            // parameter names, not their values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
            }
            // The transaction scope spans the whole retry loop and is committed once after it. An
            // exception rethrown from the loop leaves the using block without reaching Commit.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Retry counter shared by reference with ReliableChannelHelper. The loop body
                // never increments it, so it advances only through those helper calls, and the
                // loop runs while it stays below the session's MaxNumberOfRetryAttempts. If it
                // reaches the limit before a successful call, the loop ends without creating the
                // object and the code after it still runs.
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing, no
                        // server call is made on this pass. ForceCheckAlive gets the counter by
                        // reference and the loop tries again. During initialization the call is
                        // attempted even while the service is marked down.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing ))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        else
                        {
                            // Starts from an empty contract and copies in only the arguments that
                            // carry a value. A null argument leaves that contract field at its
                            // default. For example, nStartTrack = 3 with nEndTrack = null sends
                            // StartTrack 3 and EndTrack at the contract default.
                            Contracts.Data.Business.Objects.TrackArea contractInitialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
                            if (nStartTrack.HasValue) 
                            {
                                contractInitialData.StartTrack = (int)nStartTrack;
                            }

                            if (nEndTrack.HasValue) 
                            {
                                contractInitialData.EndTrack = (int)nEndTrack;
                            }

                            if (bLoaded.HasValue) 
                            {
                                contractInitialData.Loaded = (bool)bLoaded;
                            }

                            if (objFeeder != null) 
                            {
                                // Only the feeder's OID goes to the server, wrapped in a new
                                // contract IFeeder. The proxy feeder passed in is not stored here;
                                // the feeder field is filled later by LoadData from what the
                                // server returns.
                                contractInitialData.Feeder = new Contracts.Data.Business.Interfaces.IFeeder(){OID = objFeeder.OID};
                            }

                            if (dTrackWidth.HasValue) 
                            {
                                contractInitialData.TrackWidth = (double)dTrackWidth;
                            }

                            if (dTrackLength.HasValue) 
                            {
                                contractInitialData.TrackLength = (double)dTrackLength;
                            }

                            if (bBlocked.HasValue) 
                            {
                                contractInitialData.Blocked = (bool)bBlocked;
                            }

                            // The server returns the created object's data, which replaces the
                            // local contract and is loaded into this proxy, setting its OID,
                            // fields and feeder. After a successful round trip the service is
                            // marked alive and the loop ends.
                            contractInitialData = GetChannel().CreateWithInitialData(contractInitialData);
                            LoadData(contractInitialData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException se)
                    {
                        // Communication and socket errors go to the helper together with the
                        // counter, and the loop tries again. Any other exception is logged and
                        // rethrown at once, without a retry.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, se, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException soe)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soe, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // end of retry loop

                // Commit is reached after a successful create, and also after the counter hits the
                // limit without one.
                transactionScope.Commit();
            } // end Transaction
            #endregion
        } // end of constructor method


        /// <param name="nStartTrack">Where first track feeder will begin (0 for empty).</param>
        /// <param name="nEndTrack">Last track feeder will occupy (Returns '0' if empty).</param>
        /// <param name="bLoaded">Returns 'True' if a feeder is loaded on a track area. Default: False</param>
        /// <param name="objFeeder">Link to the IFeeder interface, which enables users to access all feeders.</param>
        /// <param name="dTrackWidth">The dimension Y of an individual track in current track area.</param>
        /// <param name="dTrackLength">The dimension X of an individual track in this track area.</param>
        /// <param name="bBlocked">Specify if the track area is blocked, which means no feeder can be setup.</param>
	/// <param name="session">SPI adapter connection object.</param>
        public TrackArea(int? nStartTrack,
                        int? nEndTrack,
                        bool? bLoaded,
                        Business.Interfaces.IFeeder objFeeder,
                        double? dTrackWidth,
                        double? dTrackLength,
                        bool? bBlocked,
			Architecture.Objects.Session session)
            : base (session)
        {
            #region Constructor Logic

            // Same create-with-initial-data sequence as the obsolete overload. Here base(session)
            // binds the proxy to the given session first, so SessionInstance, the retry limit and
            // the channel all come from that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
            }
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing ))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        else
                        {
                            // Each property is copied only when it is supplied. With every
                            // nullable argument null and objFeeder null, the server receives a
                            // contract made entirely of defaults.
                            Contracts.Data.Business.Objects.TrackArea contractInitialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea();
                            if (nStartTrack.HasValue) 
                            {
                                contractInitialData.StartTrack = (int)nStartTrack;
                            }

                            if (nEndTrack.HasValue) 
                            {
                                contractInitialData.EndTrack = (int)nEndTrack;
                            }

                            if (bLoaded.HasValue) 
                            {
                                contractInitialData.Loaded = (bool)bLoaded;
                            }

                            if (objFeeder != null) 
                            {
                                contractInitialData.Feeder = new Contracts.Data.Business.Interfaces.IFeeder(){OID = objFeeder.OID};
                            }

                            if (dTrackWidth.HasValue) 
                            {
                                contractInitialData.TrackWidth = (double)dTrackWidth;
                            }

                            if (dTrackLength.HasValue) 
                            {
                                contractInitialData.TrackLength = (double)dTrackLength;
                            }

                            if (bBlocked.HasValue) 
                            {
                                contractInitialData.Blocked = (bool)bBlocked;
                            }

                            // Create and load happen in the same attempt. If LoadData throws, the
                            // general catch logs and rethrows, so the transaction is not
                            // committed.
                            contractInitialData = GetChannel().CreateWithInitialData(contractInitialData);
                            LoadData(contractInitialData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, se, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException soe)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soe, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        // Failures other than communication or socket errors are not retried. The
                        // message names the session overload, so the two constructors can be told
                        // apart in the log.
                        Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // end of retry loop

                transactionScope.Commit();
            } // end Transaction
            #endregion
        } // end of constructor method

        /// <summary>
        /// (OnDeserialization implementation)
        /// </summary>
        /// <param name="sender">Object that initiated the callback</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration and parent wiring that
            // follow go through it. A deserialized proxy is attached to the session used for
            // deserialization.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache here, keyed by OID.
            // _session is checked for null before the cache is touched.
            if((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            
            // Parent links are restored last, after any cache registration.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Construction of TrackArea
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackArea() 
        {
            #region Constructor Logic

            // Creates an empty server-side track area and loads what the server returns. Unlike
            // the overloads that take initial values, this path runs without a TransactionScope.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting TrackArea()" );
            }
            int nNumberOfRetryAttempts = 0;
            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    else
                    {
                        // Create returns the new object's contract data. LoadData assigns the OID
                        // and fields before the service is marked alive.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(System.ServiceModel.CommunicationException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, se, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException soe)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soe, SessionInstance);
                }
                catch( Exception ex )
                {
                    Logger.DoLog( "TrackArea(): Got exception!" , Logger.LogLevel.Error , ex );
                    throw;
                }
            } // end of retry loop
            #endregion
        } // end of constructor method

        /// <summary>
        /// Construction of TrackArea
        /// </summary>
        /// <param name="session">SPI adapter connection object.</param>
        public TrackArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :base(session) 
        {
            #region Constructor Logic

            // Session-bound twin of the parameterless constructor: the same create-and-load retry
            // loop, with no transaction scope, run against the given session's channel. The debug
            // text matches the parameterless form, so only the error message below tells them
            // apart.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting TrackArea()" );
            }
            int nNumberOfRetryAttempts = 0;
            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(System.ServiceModel.CommunicationException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, se, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException soe)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soe, SessionInstance);
                }
                catch( Exception ex )
                {
                    Logger.DoLog( "TrackArea(ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error , ex );
                    throw;
                }
            } // end of retry loop
            #endregion
        } // end of constructor method

        /// <summary>
        /// Wraps data already fetched from the server as a child of parent. SetParent runs before
        /// LoadData so the parent link exists while fields and the feeder load. The sub-object
        /// cache entry is added only after loading, once the OID is known.
        /// </summary>
        internal TrackArea(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
	    Architecture.Objects.Session session)
                :base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Association-slot variant. SetParent gets false as its second argument, unlike the plain
        /// data constructor. The association id is stored after loading, and OnUpdatedAssociation
        /// later sends it to the server.
        /// </summary>
        internal TrackArea(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
	    Architecture.Objects.Session session)
                :base(session)

        {
            SetParent(parent, false, true);
            LoadData(data);		
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a create notification: the notification goes to the base
        /// constructor, the object type is forced to TrackArea, and any update packets carried with
        /// it are applied. IsLoaded is set afterwards, so fields no packet mentions keep their
        /// declared defaults, such as zero tracks and Undefined species.
        /// </summary>
        internal TrackArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
	    Architecture.Objects.Session session)
                :base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.TrackArea);

            if(notificationCreate.NotificationUpdate != null)
            {
		ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a placeholder from only parent, association id and type. No server data is read,
        /// yet IsLoaded is set to true, so every cached field keeps its declared default until a
        /// load or notification changes it.
        /// </summary>
        internal TrackArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
	    Architecture.Objects.Session session)
                :base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.TrackArea);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion // Construction and Finalization

        #region Methods

        #region internal Load
        /// <summary>
        /// Base-class entry point for loading. The as-cast yields null for any other contract type,
        /// and such data is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea;

            if (realData != null)
            {
                LoadData(realData);
            }
        }
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea data)
        {
            // All loading runs under LockObject, so two loads of the same proxy cannot interleave
            // their field writes.
            lock(LockObject)
            {
                // A resource object is loaded only once. After its first load, later calls,
                // including those from Reload, return here without touching any field.
                if ((IsLoaded) && (IsResourceObject))
                    return; // no need to load, its resource

                Logger.DoLog("Loading TrackArea with OID: {0}", data.OID);
                
                // IsLoaded stays false while fields are replaced and is set to true only at the
                // end. If anything below throws, the object stays marked as not loaded.
                IsLoaded = false;

                #region set oid

                // A negative OID is a client-side temporary id. If the session maps it, the server
                // id is written back into the data itself before use; for example, OID -5 mapped
                // to 1234 gives this proxy OID 1234. A negative id with no mapping is kept as it
                // is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                #endregion

                // The base class loads its shared data first. The proxy is then recorded in the
                // session's newly-created non-server cache under the OID just set.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                #region set Members

                this._fieldStartTrack = data.StartTrack;
                this._fieldEndTrack = data.EndTrack;
                this._fieldLoaded = data.Loaded;
                this._fieldTrackWidth = data.TrackWidth;
                this._fieldTrackLength = data.TrackLength;
                // Species arrives as an integer and is cast straight to FeederSpecies. The cast
                // does no range check, so an integer with no named member is stored as that raw
                // value.
                this._fieldSpecies = ((Business.Types.FeederSpecies)(data.Species_Int));
                this._fieldBlocked = data.Blocked;

                #endregion

                #region Create Feeder

                // The feeder class is chosen by comparing the contract's ObjectType_Int with five
                // object types. If the current feeder has the same OID, it is refreshed in place
                // with LoadData and the instance is kept; otherwise ObjectInstanceHelper supplies
                // one, with this area passed as the last argument. If the type matches none of the
                // five, the previous feeder stays as it was.
                if (data.Feeder != null)
                {


                    // Linear feeder case: the contract feeder is cast to the LinearFeeder contract
                    // type before it is loaded or handed to the helper.
                    if (data.Feeder.ObjectType_Int == ((int)Types.ObjectType.LinearFeeder))
                    {
                        if ((this._fieldFeeder != null) && (this._fieldFeeder.OID == data.Feeder.OID))
                        {
                            ((LinearFeeder)this._fieldFeeder).LoadData((Contracts.Data.Business.Objects.LinearFeeder)data.Feeder);
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Contracts.Data.Business.Objects.LinearFeeder, LinearFeeder>(this.SessionInstance, (Contracts.Data.Business.Objects.LinearFeeder)data.Feeder, this);
                        }
                    }

                    // Matrix tray feeder case, using the same reuse-or-obtain rule with the
                    // MatrixTrayFeeder types.
                    if (data.Feeder.ObjectType_Int == ((int)Types.ObjectType.MatrixTrayFeeder))
                    {
                        if ((this._fieldFeeder != null) && (this._fieldFeeder.OID == data.Feeder.OID))
                        {
                            ((MatrixTrayFeeder)this._fieldFeeder).LoadData((Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder);
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Contracts.Data.Business.Objects.MatrixTrayFeeder, MatrixTrayFeeder>(this.SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeeder)data.Feeder, this);
                        }
                    }

                    // Tape feeder case, using the same reuse-or-obtain rule with the TapeFeeder
                    // types.
                    if (data.Feeder.ObjectType_Int == ((int)Types.ObjectType.TapeFeeder))
                    {
                        if ((this._fieldFeeder != null) && (this._fieldFeeder.OID == data.Feeder.OID))
                        {
                            ((TapeFeeder)this._fieldFeeder).LoadData((Contracts.Data.Business.Objects.TapeFeeder)data.Feeder);
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Contracts.Data.Business.Objects.TapeFeeder, TapeFeeder>(this.SessionInstance, (Contracts.Data.Business.Objects.TapeFeeder)data.Feeder, this);
                        }
                    }

                    // Tray feeder case. Its object type is distinct from the matrix tray check
                    // above, so at most one of these branches applies.
                    if (data.Feeder.ObjectType_Int == ((int)Types.ObjectType.TrayFeeder))
                    {
                        if ((this._fieldFeeder != null) && (this._fieldFeeder.OID == data.Feeder.OID))
                        {
                            ((TrayFeeder)this._fieldFeeder).LoadData((Contracts.Data.Business.Objects.TrayFeeder)data.Feeder);
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Contracts.Data.Business.Objects.TrayFeeder, TrayFeeder>(this.SessionInstance, (Contracts.Data.Business.Objects.TrayFeeder)data.Feeder, this);
                        }
                    }

                    // Processing feeder case, the last of the five types recognised here.
                    if (data.Feeder.ObjectType_Int == ((int)Types.ObjectType.ProcessingFeeder))
                    {
                        if ((this._fieldFeeder != null) && (this._fieldFeeder.OID == data.Feeder.OID))
                        {
                            ((ProcessingFeeder)this._fieldFeeder).LoadData((Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder);
                        }
                        else
                        {
                            this._fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(this.SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeeder)data.Feeder, this);
                        }
                    }
                }
                else
                {
                   // A null feeder in the data clears the reference. No cache removal or parent
                   // reset happens here, unlike in the Feeder setter and Undo.
                   this._fieldFeeder = null;
                }
                #endregion


                // Resource objects are also registered in the static cache. Together with the
                // early return at the top, this keeps them loaded only once.
                if( IsResourceObject )
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( OID , this ); 
                }
                // The final steps run in this order: the object type is set, the completion hook
                // sees the fully loaded fields, and only then is IsLoaded raised.
                UpdateObjectType( Types.ObjectType.TrackArea );
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region public Reload
        /// <summary>
        /// Reloads object from the server.
        /// This method is needed if item lazy load.
        /// This method should only be used by framework.
        /// </summary>
        public override void Reload()
        {
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting TrackArea.Reload()" );
            }
            // Fetches current data by OID, ParentId and ServerObjectId and passes it through
            // LoadData, so it shares that method's locking, OID mapping and feeder reuse. For a
            // resource object that is already loaded, LoadData returns early and the fetched data
            // is not applied. No transaction scope is opened.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts );
                    }
                    else
                    {
                        Contracts.Data.Business.Objects.TrackArea contractData = GetChannel().Reload(OID, ParentId, ServerObjectId );
                        LoadData(contractData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException soex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, soex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrackArea.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Exposed Methods

        /// <summary>
        /// This method will send a "SetTracks" proxy command request to the server with 
        /// in arguments list. The server will get the specified object and process the command using the specified object instance.
        /// If command cannot complete because of identity constraints or the behavior constraints, than the command will 
        /// generate an exception that will be propagated to the client proxy.
        /// </summary>
        /// <param name="lStartTrack">Index to the first track in the area.</param>
        /// <param name="lEndTrack">Index to the last track in the area.</param>
        public void SetTracks(int lStartTrack,
                                int lEndTrack)
                            
        {
            try
            {
                // Plain int-to-int copies. The original arguments are what the business rule hook
                // receives afterwards.
                int lParamStartTrack = (int)lStartTrack;
                int lParamEndTrack = (int)lEndTrack;

                #region none debug code
                {
                    // Unlike the constructors, this inner loop catches only communication and
                    // socket errors. Any other error escapes it, skips Commit, and is logged and
                    // rethrown by the outer catch.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The server applies the new range to the object identified by
                                    // OID, ParentId and ServerObjectId. The cached start and end
                                    // track fields are not written here.
                                    GetChannel().SetTracks(OID,
                                                                ParentId,
                                                                ServerObjectId,
                                                                lParamStartTrack,
                                                                lParamEndTrack);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                            }
                        } // end of retry loop

                        transactionScope.Commit();
                    }
                }
                #endregion none debug code

                // The hook runs only when the transaction block finished without throwing. That
                // includes the case where the retry counter ran out before any server call
                // succeeded.
                OnSetTracksBusinessRuleCheck(lStartTrack, lEndTrack);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TrackArea.SetTracks(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        } // end method

        /// <summary>
        /// This method will send a "CountTracks" proxy command request to the server with 
        /// in arguments list. The server will get the specified object and process the command using the specified object instance.
        /// If command cannot complete because of identity constraints or the behavior constraints, than the command will 
        /// generate an exception that will be propagated to the client proxy.
        /// </summary>
        public int CountTracks()
                            
        {
            try
            {
                // Both values start at zero. If the counter reaches its limit before a successful
                // call, the method returns 0 rather than throwing.
                int returnObject = 0;
                int proxyReturn = 0;

                #region none debug code
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The count comes from the server, not from the cached start
                                    // and end track fields.
                                    proxyReturn = GetChannel().CountTracks(OID,
                                                                ParentId,
                                                                ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                            }
                        } // end of retry loop

                        returnObject = proxyReturn;
                        transactionScope.Commit();
                    }
                    return returnObject;
                }
                #endregion none debug code
            }
            catch (Exception exception)
            {
                Logger.DoLog("TrackArea.CountTracks(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        } // end method

        /// <summary>
        /// This method will send a "Fit" proxy command request to the server with 
        /// in arguments list. The server will get the specified object and process the command using the specified object instance.
        /// If command cannot complete because of identity constraints or the behavior constraints, than the command will 
        /// generate an exception that will be propagated to the client proxy.
        /// </summary>
        /// <param name="lStartTrack">Index to the first track to check.</param>
        /// <param name="lEndTrack">Index of the last track to check.</param>
        public bool Fit(int lStartTrack,
                                int lEndTrack)
                            
        {
            try
            {
                int lParamStartTrack = (int)lStartTrack;
                int lParamEndTrack = (int)lEndTrack;
                // As in CountTracks, the result defaults to false, and that is also what a caller
                // receives when no attempt reached the server.
                bool returnObject = false;
                bool proxyReturn = false;

                #region none debug code
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The server decides whether the given track range fits. Both
                                    // indexes pass through unchanged, and no cached field is read
                                    // or changed.
                                    proxyReturn = GetChannel().Fit(OID,
                                                                ParentId,
                                                                ServerObjectId,
                                                                lParamStartTrack,
                                                                lParamEndTrack);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                            }
                        } // end of retry loop

                        returnObject = proxyReturn;
                        transactionScope.Commit();
                    }
                    return returnObject;
                }
                #endregion none debug code
            }
            catch (Exception exception)
            {
                Logger.DoLog("TrackArea.Fit(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        } // end method

        /// <summary>
        /// This method will send a "GetTrackSize" proxy command request to the server with 
        /// out arguments list. The server will get the specified object and process the command using the specified object instance.
        /// If command cannot complete because of identity constraints or the behavior constraints, than the command will 
        /// generate an exception that will be propagated to the client proxy.
        /// </summary>
        /// <param name="pdWidth">Track width value that is equal for all tracks in the area.</param>
        /// <param name="pdLength">Track lenght value that is equal for all tracks in the area.</param>
        public void GetTrackSize(out double pdWidth,
                                    out double pdLength)
                            
        {
            try
            {
                double lParamWidth;  
                double lParamLength;  
                #region prepare local out params 

                // All four values are set to zero first. This satisfies the out-parameter
                // assignment rule, and a caller sees 0 and 0 when no server call succeeds.
                lParamWidth = (double)0;

                lParamLength = (double)0;                

                pdWidth = (double)0;

                pdLength = (double)0;

                #endregion

                #region call method

                #region none debug code
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // Sizes are read from the server, not from the cached
                                    // TrackWidth and TrackLength, so the two can differ until the
                                    // cache is refreshed.
                                    GetChannel().GetTrackSize(OID,
                                                                ParentId,
                                                                ServerObjectId, out lParamWidth, out lParamLength);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                            }
                        } // end of retry loop


                        // The out values are copied from the locals only after the loop, inside
                        // the transaction and before Commit.
                        pdWidth = (double)lParamWidth;

                        pdLength = (double)lParamLength;

                        transactionScope.Commit();
                    }
                }


                #endregion none debug code

                #endregion
            }
            catch (Exception exception)
            {
                Logger.DoLog("TrackArea.GetTrackSize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        } // end method

        /// <summary>
        /// This method will send a "SetTrackSize" proxy command request to the server with 
        /// in arguments list. The server will get the specified object and process the command using the specified object instance.
        /// If command cannot complete because of identity constraints or the behavior constraints, than the command will 
        /// generate an exception that will be propagated to the client proxy.
        /// </summary>
        /// <param name="dWidth">Track width value that is equal for all tracks in the area.</param>
        /// <param name="dLength">Track lenght value that is equal for all tracks in the area.</param>
        public void SetTrackSize(double dWidth,
                                    double dLength)
                            
        {
            try
            {
                double lParamWidth = (double)dWidth;
                double lParamLength = (double)dLength;

                #region none debug code
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // Both dimensions go to the server in one call. Nothing here
                                    // writes _fieldTrackWidth or _fieldTrackLength or makes a
                                    // RollbackManager record for them.
                                    GetChannel().SetTrackSize(OID,
                                                                ParentId,
                                                                ServerObjectId,
                                                                lParamWidth,
                                                                lParamLength);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                            }
                        } // end of retry loop

                        transactionScope.Commit();
                    }
                }
                #endregion none debug code

                // The hook receives the original arguments and runs after Commit.
                OnSetTrackSizeBusinessRuleCheck(dWidth, dLength);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TrackArea.SetTrackSize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        } // end method
        #endregion

        #region Local non-exposed methods

        #region Command Support
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea.OnUpdatedAssociation()");
            }
            int nNumberOfRetryAttempts = 0;
            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    else
                    {
                        // Reports the stored association id, cast to int, to the server. The
                        // argument order is ServerObjectId, ParentId, ServerObjectId, then the id.
                        // No transaction scope is opened, and other errors are logged and
                        // rethrown.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException soex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrackArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackArea GetChannel() 
        {
            // Asks SessionManager for the ITrackArea channel of this proxy's session by its fixed
            // name. Every server call in this class goes through here, so calls follow whatever
            // session the proxy is bound to.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackArea>("ITrackArea", SessionInstance);
        }
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Explicit IProxy member that exposes the same service channel as an untyped object.
            return GetChannel();
        }

        #endregion

        #region notification handlers

        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Cast from the notification's integer. Ids other than the feeder association go to
            // the default branch.
            Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                // A feeder is created only when none is held or the held one has OID 0, so a
                // notification arriving for an existing feeder leaves it in place. This case
                // returns early and skips the custom hook.
                case Types.AssociationId.TrackArea_m_spFeeder:

                    if (notificationCreate.ObjectType_Int == ((int)Types.ObjectType.LinearFeeder))
                    {
                        if (_fieldFeeder == null || _fieldFeeder.OID == 0)
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LinearFeeder>(SessionInstance, notificationCreate, this);
                        }
                    }

                    if (notificationCreate.ObjectType_Int == ((int)Types.ObjectType.MatrixTrayFeeder))
                    {
                        if (_fieldFeeder == null || _fieldFeeder.OID == 0)
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MatrixTrayFeeder>(SessionInstance, notificationCreate, this);
                        }
                    }

                    if (notificationCreate.ObjectType_Int == ((int)Types.ObjectType.TapeFeeder))
                    {
                        if (_fieldFeeder == null || _fieldFeeder.OID == 0)
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TapeFeeder>(SessionInstance, notificationCreate, this);
                        }
                    }

                    if (notificationCreate.ObjectType_Int == ((int)Types.ObjectType.TrayFeeder))
                    {
                        if (_fieldFeeder == null || _fieldFeeder.OID == 0)
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TrayFeeder>(SessionInstance, notificationCreate, this);
                        }
                    }

                    if (notificationCreate.ObjectType_Int == ((int)Types.ObjectType.ProcessingFeeder))
                    {
                        if (_fieldFeeder == null || _fieldFeeder.OID == 0)
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProcessingFeeder>(SessionInstance, notificationCreate, this);
                        }
                    }
                    return;

                default:
                    break;
            }
            // Every association id other than the feeder one reaches the custom create hook.
            OnCustomProcessCreateNotification(notificationCreate);
        } // end method

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The deleted OID is compared only with the held feeder. On a match, the feeder is
            // removed from ServerParentNamed when that exists, the reference is cleared and true
            // is returned. Otherwise the custom hook decides the result.
            if (_fieldFeeder != null) 
            {
                if( _fieldFeeder.OID == nDeleteSubObjectOid )
                {              
                    if (ServerParentNamed != null)
                    {
                       ServerParentNamed.RemoveSubObject(_fieldFeeder);
                    }
                
                    _fieldFeeder = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        } // end method

        /// <summary>
        /// Processes update notifications and completes the update process by invoking
        /// the private update handlers resposible for managing the state and
        /// behaviour of the object after a server state change.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            #region Property Updates

            // Packets are applied in order. Each carries its own version, which
            // SetVersionAndUpdate receives together with the property id and a reference to the
            // matching field. The cast of NewValue must match the type that field holds.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                int newVersion = np.Version;

                switch( (Types.PropertyId)np.PropertyId_Int)
                {
                    case Types.PropertyId.TrackArea_StartTrack:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_StartTrack, newVersion, ref _fieldStartTrack,( (int)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_EndTrack:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_EndTrack, newVersion, ref _fieldEndTrack,( (int)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_Loaded:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_Loaded, newVersion, ref _fieldLoaded,( (bool)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_Feeder:
                        // The feeder packet carries the feeder's OID as an integer instead of an
                        // object. SetVersionAndUpdateInterface gets that OID and a reference to
                        // the feeder field.
                        SetVersionAndUpdateInterface(Types.PropertyId.TrackArea_Feeder, newVersion, ref _fieldFeeder, (int)np.NewValue);
                        break;

                    case Types.PropertyId.TrackArea_TrackWidth:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_TrackWidth, newVersion, ref _fieldTrackWidth,( (double)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_TrackLength:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_TrackLength, newVersion, ref _fieldTrackLength,( (double)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_Species:
                        // Species has no setter, so this packet and LoadData are its only update
                        // paths in this class.
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_Species, newVersion, ref _fieldSpecies,( (Business.Types.FeederSpecies)   np.NewValue) );
                        break;

                    case Types.PropertyId.TrackArea_Blocked:
                        SetVersionAndUpdate( Types.PropertyId.TrackArea_Blocked, newVersion, ref _fieldBlocked,( (bool)   np.NewValue) );
                        break;

                    default:
                        // Property ids not listed above go to the custom hook one packet at a
                        // time.
                        OnCustomProcessUpdateNotification(np);
                        break;
                } // end switch
            } // end foreach
            #endregion
        }
        #endregion

        #region Object finding routines
        /// <summary>
        /// This method will search given object identifier in current entity.
        /// If object has non server object then its internal method called to
        /// perfoem the internal search. If Object Oid matches and not found
        /// earlier then it will return itself.
        /// </summary>
        /// <param name="nOid">Object identifier that need to be check for active representation.</param>
        /// <returns>If object found then returns its interface otherwise returns null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Public wrapper that adds logging around InternalFindObject. The finally block calls
            // the logger whether or not debug is enabled, and even when the search threw; in that
            // case it logs "did not find" before the exception propagates.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindObject({0}) found object type: {1}", nOid,objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }
 
        /// <summary>
        /// This method will search given object identifier in current entity and whole hieracrchy.
        /// If object has non server object then its internal method called to
        /// perfoem the internal search. If given Object Oid matches so does not 
        /// found earlier, the it will return itself.
        /// </summary>
        /// <param name="nOid">Object identifier that need to be check for active representation.</param>
        /// <returns>If object found then returns its interface otherwise returns null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper shape as FindObject, around InternalFindObjectDeep. The two differ only
            // in which search the feeder then performs.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }


        public override void GetChildServerObjects( bool bOnlyIncludeLoaded , int nHierarchyLevel , Dictionary< ServerObjectBase , int > dictServerObjects )
        {
            // The null check comes before any logging or recursion, so a missing dictionary fails
            // with ArgumentNullException straight away.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
        
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including entries that were
                // present before this call.
                Logger.DoLog("TrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }

        }
     
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Fails at once on a null list. The list is filled in place, with this object added
            // first.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

      
        public override IObject FindServerObject( int nServerObjectId )
        {
            // Searches by server object id rather than OID. The internal search never compares
            // this area's own id; it checks only the feeder's subtree and the custom hook.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objectFound;
         }


       public override bool IsReferencedInHierarchy(int nOid)
        {
            // The result defaults to false, which is also what the finally block logs if the
            // internal check throws.
            bool objectFound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                objectFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrackArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, objectFound, OID);
            }
            return objectFound;
        }
        #endregion

        #region Undo interface support

        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the undo operation is read. Its property id chooses which
            // field gets the recorded value back.
            UndoProperty up = operation[0];
            Types.PropertyId pId = up.Id;
            Object origValue = up.Value;
            switch (pId)
            {
                    
                case Types.PropertyId.TrackArea_StartTrack:

                // Logs the current and the recorded value before the swap, tagged as Undo.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        // The current value is kept in temp and the recorded value is cast back to
                        // int. The record must hold an int, as the StartTrack setter stores the
                        // int field through RollbackManager.Set.
                        Object temp = _fieldStartTrack;
                        _fieldStartTrack = (int)origValue;
                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_EndTrack:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldEndTrack + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        Object temp = _fieldEndTrack;
                        // Same swap for the end track; the record must also be an int here.
                        _fieldEndTrack = (int)origValue;
                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_Loaded:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldLoaded.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        Object temp = _fieldLoaded;
                        // The loaded flag is restored from a recorded bool. A record of any other
                        // type makes the cast throw.
                        _fieldLoaded = (bool)origValue;
                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_Feeder:

                // Restoring a feeder takes three steps. A current feeder that is a different
                // instance from the recorded one is detached from the sub-object cache and its
                // parent is cleared. The recorded value is then put back, and if it is not null it
                // is re-parented to this area and added to the cache again, mirroring the Feeder
                // setter.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldFeeder + "] Orig Value = [" + origValue + "].", "Undo");
                
                    // In case this is a subsystem, first remove it from the server object store

                    if (_fieldFeeder != null && !ReferenceEquals(_fieldFeeder, (Business.Interfaces.IFeeder)origValue))
                    {
                      // Need to do this to remove this item from the Base Server Object Cache.
                      ((ObjectBase)_fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    {
                        Object temp = _fieldFeeder;
                        _fieldFeeder = (Business.Interfaces.IFeeder)origValue;
                        // A null recorded value leaves the area without a feeder, and nothing is
                        // attached.
                        if (_fieldFeeder != null)
                        {                      	
                            ((ObjectBase)_fieldFeeder).SetParent(this, false, true);

                            ((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
                        }

                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_TrackWidth:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldTrackWidth + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        Object temp = _fieldTrackWidth;
                        // Width and length records must be boxed doubles for these casts to
                        // succeed.
                        _fieldTrackWidth = (double)origValue;
                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_TrackLength:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldTrackLength + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        Object temp = _fieldTrackLength;
                        _fieldTrackLength = (double)origValue;
                        origValue = temp;
                    }
                break;
                    
                case Types.PropertyId.TrackArea_Blocked:

                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pId + "] Value ] [" + _fieldBlocked.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                
                    {
                        Object temp = _fieldBlocked;
                        // The blocked flag is restored from a recorded bool written by the Blocked
                        // setter.
                        _fieldBlocked = (bool)origValue;
                        origValue = temp;
                    }
                break;
                    
                default:
                    {
                        // Species and any property id not listed above go to OnCustomUndo with the
                        // recorded value.
                        origValue = OnCustomUndo( pId , origValue );
                    }
                
                break;
            } // end switch
        }//end undo

        #endregion

        #region InternalMethods routines

        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Search order is this area's OID, then the feeder's own recursive search, then
                // the feeder's OID, then the OnInternalFindObject hook, and the first match wins.
                // For example, with area OID 10 and feeder OID 20, asking for 10 returns the area,
                // and asking for 20 returns whatever the feeder's search yields, or else the
                // feeder itself.
                if (OID == nOid)
                {
                    return this;
                }
                IObject objectFound = null;
                if (_fieldFeeder != null)
                {
                    // The feeder is cast to InternalIObject to reach the internal search, which
                    // the IFeeder field type does not expose.
                    objectFound = ((InternalIObject)_fieldFeeder).InternalFindObject(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (_fieldFeeder.OID == nOid)
                    {
                        return _fieldFeeder;
                    }
                }
                objectFound = OnInternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objectFound = null;
                // Same order as InternalFindObject, but it calls the feeder's deep search, so how
                // far below the feeder it looks depends on the feeder class.
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldFeeder != null)
                {
                    objectFound = ((InternalIObject)_fieldFeeder).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                    if (_fieldFeeder.OID == nOid)
                    {
                        return _fieldFeeder;
                    }
                }
                objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override IObject InternalFindServerObject( int nServerObjectId )
        {
            try
            {
                IObject objectFound = null;
                // This area's own ids are not compared here; only the feeder's subtree and then
                // the hook are consulted.
                if (_fieldFeeder != null)
                {
                    objectFound = ((InternalIObject)_fieldFeeder).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary< ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before recursing, so children are recorded one level deeper.
                // Called with level 2, both the feeder and the hook receive 3. Resource feeders
                // are skipped.
                nHierarchyLevel++;
                if (this._fieldFeeder != null && !this._fieldFeeder.IsResourceObject)
                {
                    ((InternalIObject)this._fieldFeeder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
 
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The area adds itself first, then its feeder's subtree unless that feeder is a
                // resource or named object, then whatever the hook adds. The list order therefore
                // follows this depth-first walk.
                childObjects.Add(this);

                if (this._fieldFeeder != null && !this._fieldFeeder.IsResourceObject && !this._fieldFeeder.IsNamedObject)
                {
                      ((InternalIObject)this._fieldFeeder).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Returns true as soon as this area, the feeder's hierarchy or the feeder itself
                // matches the OID. Otherwise the hook decides.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldFeeder != null)
                {
                    if (((InternalIObject)_fieldFeeder).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldFeeder.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

        #endregion // Methods

        #region Properties
        /// <summary>
        /// Where first track feeder will begin (0 for empty).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Where first track feeder will begin (0 for empty).")]
        public int StartTrack
        {
            get{ return _fieldStartTrack; }

            set 
            {
                #region none debug code

                // Writing the value already held returns at once, with no server call, rollback
                // record or transaction.
                if (_fieldStartTrack.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 // The order matters. The server is updated first, and only when
                                 // that call returns does RollbackManager record the old value and
                                 // the field take the new one. A failed call therefore leaves the
                                 // cache unchanged and nothing to undo. For example, changing
                                 // StartTrack from 1 to 4 sends 4, records 1, then stores 4.
                                 GetChannel().set_StartTrack(OID, ParentId, ServerObjectId, (int)value);

                                RollbackManager.Set( _fieldStartTrack , Types.PropertyId.TrackArea_StartTrack , this );
                                _fieldStartTrack = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    // Commit runs after the loop whether the write succeeded or the retry limit
                    // was reached.
                    transactionScope.Commit();
                }

                #endregion none debug code
            }
        }

        /// <summary>
        /// Last track feeder will occupy (Returns '0' if empty).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Last track feeder will occupy (Returns '0' if empty).")]
        public int EndTrack
        {
            get{ return _fieldEndTrack; }

            set 
            {
                #region none debug code

                // Same guarded write as StartTrack. The end track is sent on its own, with no
                // check against the start track in this class.
                if (_fieldEndTrack.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 GetChannel().set_EndTrack(OID, ParentId, ServerObjectId, (int)value);

                                // The previous end track is recorded for Undo only after the
                                // server accepts the new one.
                                RollbackManager.Set( _fieldEndTrack , Types.PropertyId.TrackArea_EndTrack , this );
                                _fieldEndTrack = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:int EndTrack: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    transactionScope.Commit();
                }

                #endregion none debug code
            }
        }

        /// <summary>
        /// Returns 'True' if a feeder is loaded on a track area. Default: False
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Returns 'True' if a feeder is loaded on a track area. Default: False")]
        public bool Loaded
        {
            get{ return _fieldLoaded; }

            set 
            {
                #region none debug code

                // Setting the flag it already has is a no-op; otherwise the value is sent to the
                // server before it is cached.
                if (_fieldLoaded.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 GetChannel().set_Loaded(OID, ParentId, ServerObjectId, (bool)value);

                                // The old flag is recorded under the Loaded property id, which
                                // Undo's Loaded case reads back as a bool.
                                RollbackManager.Set( _fieldLoaded , Types.PropertyId.TrackArea_Loaded , this );
                                _fieldLoaded = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:bool Loaded: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    transactionScope.Commit();
                }

                #endregion none debug code
            }
        }


        #region Exposed Read-Only Properties
        #endregion

        /// <summary>
        /// Link to the IFeeder interface, which enables users to access all feeders.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Union )]
        [Model(true)]
        [Documentation("Link to the IFeeder interface, which enables users to access all feeders.")]
        public Business.Interfaces.IFeeder Feeder
        {
            get{  return _fieldFeeder; }

            set 
            {
                #region none debug code

                // The early return needs a current feeder that equals the new value. When both are
                // null, the code goes on and sends null to the server.
                if (_fieldFeeder !=null && _fieldFeeder.Equals(value))
                    return;

                // The new value's session is validated before any transaction or server call
                // starts.
                ValidateObjectSessionInstances( value );

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0; 
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
				// On each attempt, a current feeder that is a different instance from the new one
				// is detached from the sub-object cache and its parent cleared. This happens
				// before set_Feeder is sent.
				if( _fieldFeeder != null && ! ReferenceEquals( _fieldFeeder , value ) )
				{
					// Need to do this to remove this item from the Base Server Object Cache.
				      ((ObjectBase)_fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
				} 


				// Do we need to set the object
				if( value != null )
				{
                                 	// Only the feeder's OID goes to the server. After the call
                                 	// returns, the old feeder is recorded for Undo, and the new
                                 	// one is stored, re-parented to this area and added to its
                                 	// sub-object cache.
                                 	GetChannel().set_Feeder(OID, ParentId, ServerObjectId, value.OID);

					RollbackManager.Set(_fieldFeeder, Types.PropertyId.TrackArea_Feeder, this);
					_fieldFeeder = value;
                                  	((ObjectBase)_fieldFeeder).SetParent(this, false, true);

                                    	((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
				}
				else
				{
                                 	// Clearing sends null as the OID and still records the old
                                 	// feeder, so Undo can bring it back.
                                 	GetChannel().set_Feeder(OID, ParentId, ServerObjectId, null);
					// Stick old object in the undo propery store
					RollbackManager.Set(_fieldFeeder, Types.PropertyId.TrackArea_Feeder, this);
					_fieldFeeder = null;
				}
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:ProxyBizi.IFeeder Feeder: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    transactionScope.Commit();
                }

                #endregion none debug code

            }
        }

        /// <summary>
        /// The dimension Y of an individual track in current track area.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("The dimension Y of an individual track in current track area.")]
        public double TrackWidth
        {
            get{ return _fieldTrackWidth; }

            set 
            {
                #region none debug code

                // Uses double Equals, so writing the same width makes no server call.
                if (_fieldTrackWidth.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 GetChannel().set_TrackWidth(OID, ParentId, ServerObjectId, (double)value);

                                // Unlike SetTrackSize, this setter records the old width for Undo
                                // and updates the cached field once the server call returns.
                                RollbackManager.Set( _fieldTrackWidth , Types.PropertyId.TrackArea_TrackWidth , this );
                                _fieldTrackWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:double TrackWidth: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    transactionScope.Commit();
                }

                #endregion none debug code
            }
        }

        /// <summary>
        /// The dimension X of an individual track in this track area.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("The dimension X of an individual track in this track area.")]
        public double TrackLength
        {
            get{ return _fieldTrackLength; }

            set 
            {
                #region none debug code

                // Same guard as the width; only a changed length reaches the server.
                if (_fieldTrackLength.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 GetChannel().set_TrackLength(OID, ParentId, ServerObjectId, (double)value);

                                // The old length is recorded as a double, which Undo's TrackLength
                                // case needs for its cast.
                                RollbackManager.Set( _fieldTrackLength , Types.PropertyId.TrackArea_TrackLength , this );
                                _fieldTrackLength = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:double TrackLength: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    transactionScope.Commit();
                }

                #endregion none debug code
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        public Business.Types.FeederSpecies Species
        {
            // Read-only on the client, with no channel call. The value comes from LoadData or a
            // Species update packet.
            get{  return _fieldSpecies; }
        }
        /// <summary>
        /// Specify if the track area is blocked, which means no feeder can be setup.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Specify if the track area is blocked, which means no feeder can be setup.")]
        public bool Blocked
        {
            get{ return _fieldBlocked; }

            set 
            {
                #region none debug code

                // Setting the current value again returns before any transaction opens.
                if (_fieldBlocked.Equals(value))
                    return;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive ) && (!SessionInstance.IsInitializing ))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            else
                            {
                                 GetChannel().set_Blocked(OID, ParentId, ServerObjectId, (bool)value);

                                // The old flag is recorded and the new one cached only after the
                                // server accepts it.
                                RollbackManager.Set( _fieldBlocked , Types.PropertyId.TrackArea_Blocked , this );
                                _fieldBlocked = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TrackArea:bool Blocked: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // end of retry loop

                    // Commit follows the loop whether or not the server accepted the value before
                    // the retry limit.
                    transactionScope.Commit();
                }
                #endregion none debug code
            }
        }

        #endregion // Properties
    } // end class TrackArea

} //end namespace
#pragma warning restore 1591
