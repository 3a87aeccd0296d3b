/*
 * Client-side proxy for a remote setup object: every read or write of server state goes through a
 * service channel looked up per call from the session, and the answers are mirrored into local
 * fields and proxy collections. Server calls share one pattern: take the object's lock, retry
 * while the attempt counter stays under the session limit, probe liveness when the service is
 * marked dead, and commit a session transaction scope around changes. LoadData is the hub for
 * state: constructors, Load, Reload and the loader methods all pass a data contract through it.
 * Later changes arrive as create, delete and update notifications that are routed to the matching
 * field or collection. Scalar setters record the old value with the rollback manager so that Undo
 * can swap it back.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    #endregion

    /// <summary>
    /// Setup.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public  sealed class Setup : ServerObjectBase, ISetup, IReferableNamedObject, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Class-Specific Operations and Attributes

        /// <summary>
        /// Holds the OID of the associated line, set in LoadData from the contract. It lets the
        /// Line object itself be built lazily, and lets the server-object search match the line by
        /// OID without building it. The field is readonly, so the same coupler instance lasts for
        /// the object's lifetime and only its content is replaced.
        /// </summary>
        private readonly Coupler _fieldLineId = new Coupler();
        /// <summary>
        /// Cache for the resolved Line proxy. LoadData resets it to null, and it is filled lazily
        /// by the Line getter, the deep search, the server-object search, the child enumeration,
        /// the reload pass, AssignLine and update notifications. Code that reads it directly must
        /// therefore allow for null even when the coupler holds a line OID.
        /// </summary>
        private Line _fieldLine;
        /// <summary>
        /// Map from each station in the line to that station's setup. It is created once by the
        /// first LoadData and reconciled in place on later loads, so references handed out earlier
        /// stay valid. Public mutation is blocked by the handlers that throw NotSupportedException.
        /// </summary>
        private DictionaryProxy<ProxyBiz::StationInLine, ProxyBiz::StationSetup> _fieldStationSetups;
        /// <summary>
        /// The scalar fields below mirror server values. They are written by LoadData, by the
        /// setters after the server call succeeds, by update notifications, and by Undo.
        /// </summary>
        private bool _fieldFixAllNozzles;
        /// <summary>
        /// Comment text keyed by an int; each entry also carries a record OID, which LoadData uses
        /// to tell whether an entry with the same key is still the same server record.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldWhisperPCBBarcodes;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcodes;
        private bool _fieldExternalVirtualInkspotHandling;
        /// <summary>
        /// Ordered list of external links. On reload it is kept in step with the server by
        /// position, so surviving entries keep their proxy instances.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept _fieldReuseConcept;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode _fieldWhisperDownTheLineMode;

        /// <summary>
        /// Returns this instance as named object.
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            get
            {
                // Needs no conversion code: the implicit conversion compiles only because Setup is
                // already a NamedObjectBase through its base class chain.
                return this;
            }
        }

        /// <summary>
        /// Returns the stations of this setup.
        /// </summary>
        public Station[] StationList
        {
            get
            {
                // Builds a new array on every call from the keys of StationSetups, in that
                // dictionary's enumeration order. An empty setup yields an empty array, not null.
                // Changing the returned array never touches the setup.
                List<Station> stations = new List<Station>();
                foreach (StationInLine stationInLine in this.StationSetups.Keys)
                {
                    stations.Add(stationInLine.Station);
                }
                return stations.ToArray();
            }
        }

        /// <summary>
        /// Returns all loaded feeders of this setup, keyed by station setup, station location and track.
        /// </summary>
        public Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder> FeederList
        {
            get
            {
                // Each key combines the station setup, the station location and the track number.
                // Example: setup S with location L whose table has track areas {1: loaded, feeder
                // F; 2: not loaded} yields one entry ((S, L), 1) -> F. The dictionary is built
                // fresh on each read, so callers can change it freely.
                Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder> feeders = new Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder>();
                foreach (StationSetup stationSetup in this.StationSetups.Values)
                {
                    foreach (StationLocation stationLoc in stationSetup.StationLocations.Values)
                    {
                        KeyValuePair<StationSetup, StationLocation> locationKey = new KeyValuePair<StationSetup, StationLocation>(stationSetup, stationLoc);
                        // Locations with no table, or a table without track areas, add nothing;
                        // this keeps the nested loops from dereferencing null.
                        if (stationLoc.Table != null && stationLoc.Table.TrackAreas != null)
                        {
                            foreach (KeyValuePair<int, TrackArea> trackAreaEntry in stationLoc.Table.TrackAreas)
                            {
                                TrackArea trackArea = trackAreaEntry.Value;
                                // Only track areas that are both marked loaded and have a feeder
                                // count. An area marked loaded with a null feeder is skipped.
                                if (trackArea.Loaded && trackArea.Feeder != null)
                                {
                                    // Dictionary.Add throws ArgumentException if the same (setup,
                                    // location, track) key appears twice, so this relies on track
                                    // numbers being unique within one table and location pairs
                                    // being distinct.
                                    feeders.Add(new KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>(locationKey, trackAreaEntry.Key), trackArea.Feeder);
                                }
                            }
                        }
                    }
                }
                return feeders;
            }
        }

        /// <summary>
        /// Activates or deactivates the option random setup during online preparation for all capable tables.
        /// </summary>
        [Documentation("Activates or deactivates the option random setup during online preparation for all capable tables.")]
        [Model(false)]
        [Obsolete]
        public TriState AllowRandomSetupForAllTables
        {
            get
            {
                using (var metaLogger = new Log4NetRuntimeContextScope("AllowRandomSetupForAllTables"))
                {
                    // Stays Undefined unless a server call succeeds. If every attempt is used up
                    // without a successful call, the getter returns Undefined rather than
                    // throwing.
                    TriState result = TriState.Undefined;

                    int nCountAttempts = 0;
                    // Retry pattern used by most server calls in this class. The loop body never
                    // increments nCountAttempts itself; it passes it by reference to
                    // ForceCheckAlive and HandleCommunicationError, and the loop ends only when
                    // one of them advances it to MaxNumberOfRetryAttempts or when a call succeeds
                    // and breaks. The lock serialises channel use and field updates for this
                    // object.
                    lock (LockObject)
                    {
                        while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the call is attempted even if
                                // the service is flagged dead. Otherwise a dead flag sends this
                                // attempt to the liveness probe instead of the channel.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                }
                                else
                                {
                                    // The int from the service is cast straight to TriState. An
                                    // int with no named member still passes the cast unchanged.
                                    result = (TriState)GetChannel().get_AllowRandomSetupForAllTables_Int((int)OID_Long);
                                    // A successful call marks the service alive again, so later
                                    // calls from any proxy on this session skip the probe branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                // Communication and socket failures are counted as attempts and
                                // the loop continues. Any other exception type falls through to
                                // the general handler below.
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Non-communication exceptions are logged and rethrown at once; no
                                // retry is made for them.
                                Logger.DoLog("Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    return result;
                } // Log4NetRuntimeContextScope
            }
            set
            {
                using (var metaLogger = new Log4NetRuntimeContextScope("AllowRandomSetupForAllTables"))
                {
                    // The write happens inside a session transaction scope. Commit is reached only
                    // when no exception leaves the loop; it also runs when the loop ends because
                    // the attempts ran out.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nCountAttempts = 0;
                        lock (LockObject)
                        {
                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {
                                        // The TriState is sent as its int value, mirroring the
                                        // cast used by the getter.
                                        GetChannel().set_AllowRandomSetupForAllTables_Int((int)OID_Long, (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!", Logger.LogLevel.Error, e);

                                    throw;
                                }
                            }
                        }

                        // Committed after the lock has been released, so the commit runs outside
                        // this object's lock.
                        transactionScope.Commit();
                    }
                } // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Handler for BusinessRuleReloading
        /// </summary>
        private bool OnAssignLineBusinessRuleCheck(bool proxyReturn, Line pLine)
        {
            // Reloads business rules before looking at the result, because assigning a line
            // changes state on the server. The cached _fieldLine is replaced only when the server
            // reported success; on false the previous line stays cached.
            BusinessRuleReload();

            if (proxyReturn)
            {
                // Caching pLine here spares a lookup on the next Line read. A null pLine that the
                // server accepts also clears the cache to null.
                this._fieldLine = pLine;
            }
            return proxyReturn;
        }

        /// <summary>
        /// Handler for BusinessRuleReloading
        /// </summary>
        private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            // Both flags are ignored; the handler only triggers BusinessRuleReload after the
            // server-side change has committed.
            BusinessRuleReload();
        }

        /// <summary>
        /// Handler for BusinessRuleReloading
        /// </summary>
        private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            // Same pattern as the fixed-state handler: the parameters are unused and only the
            // business rules are reloaded.
            BusinessRuleReload();
        }

        /// <summary>
        /// Returns the StationSetup object for the given station
        /// </summary>
        /// <param name="station">The station </param>
        /// <returns>StationSetup The setup for the given station</returns>
        public StationSetup GetStationSetup(Station station)
        {
            // A null station returns null at once. Otherwise this is a linear scan over
            // StationSetups, and the first entry whose station equals the argument wins.
            if (station != null)
            {
                foreach (KeyValuePair<StationInLine, StationSetup> stationSetup in this.StationSetups)
                {
                    // Uses the station's Equals, so the result depends on how Station defines
                    // equality rather than on the reference alone.
                    if (stationSetup.Key.Station.Equals(station))
                    {
                        return stationSetup.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the StationLocation object for a given location and station
        /// </summary>
        /// <param name="location">The location</param>
        /// <param name="station">The station</param>
        /// <returns>The StationLocation object for the given location and station</returns>        
        public StationLocation GetStationLocation(Location location, Station station)
        {
           if (location != null && station != null)
           {
               // Resolves the station's setup first, then reads the location from it. If no setup
               // matches the station, the result is null.
               StationSetup stationSetup = GetStationSetup(station);
               if (stationSetup != null)
               {
                    // What happens when the location is not a key depends on the StationLocations
                    // indexer; this method adds no check of its own.
                    return stationSetup.StationLocations[location];
               }
           }
           return null;
        }

        /// <summary>
        /// Returns the StationLocation object for a given location and a StationSetup object
        /// </summary>
        /// <param name="location">The location</param>
        /// <param name="stationSetup">The station setup to search</param>
        /// <returns>The StationLocation object for the given location and station setup</returns>
        public StationLocation GetStationLocation(Location location, StationSetup stationSetup)
        {
            // Null setup or null location returns null. Unlike the station overload, no search is
            // done, because the caller already holds the setup.
            if (stationSetup != null && location != null)
            {
                return stationSetup.StationLocations[location];
            }
            return null;
        }

        /// <summary>
        /// Returns the StationSetup object for the given StationLocation
        /// </summary>
        /// <param name="stationLocation">The station location</param>
        /// <returns>The SrationSetup containing the location</returns>
        public StationSetup GetStationSetup(StationLocation stationLocation)
        {
            if (stationLocation != null)
            {
                // Reverse lookup: scans every station setup and returns the first whose
                // StationLocations holds this exact location value. ContainsValue scans values, so
                // each check is linear in the number of locations.
                foreach (StationSetup stationSetup in this.StationSetups.Values)
                {
                    if (stationSetup.StationLocations.ContainsValue(stationLocation))
                    {
                        return stationSetup;
                    }
                }
            }
            return null;
        }
        
         /// <summary>
         /// Gets the station from table.
         /// </summary>
         /// <param name="table">The table.</param>
         /// <returns>Station object</returns>
        public Station GetStationFromTable(Table table)
        {
            // A null table returns null without scanning.
            if (table != null)
            {
                foreach (StationSetup stationSetup in this.StationSetups.Values)
                {
                    foreach (StationLocation stationLoc in stationSetup.StationLocations.Values)
                    {
                        // Tables are matched by OID_Long rather than by reference, so a different
                        // proxy instance for the same server table still matches. Locations
                        // without a table are skipped.
                        if (stationLoc.Table != null &&  stationLoc.Table.OID_Long == table.OID_Long)
                        {
                            return stationLoc.Station;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the station by station name.
        /// </summary>
        /// <param name="strStationName">The station name.</param>
        /// <returns>Station object</returns>
        public Station GetStation(string strStationName)
        {
            // Linear scan over the stations in StationSetups. The string == operator compares
            // ordinally and is case-sensitive, so "Station1" and "station1" differ; the first
            // match is returned, otherwise null.
            foreach(StationInLine station in this.StationSetups.Keys)
            {
                if (strStationName == station.Station.Name)
                {
                    return station.Station;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls BusinessRuleReloading
        /// </summary>
        private void OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bool bActive)
        {
            // The parameter is ignored. This only reloads business rules after the MTC
            // synchronisation has committed on the server.
            BusinessRuleReload();
        }

        /// <summary>
        /// Calls BusinessRuleReloading
        /// </summary>
        private bool OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(bool proxyReturn, DeviceSpecies nDeviceSpecies)
        {
            // Reloads business rules and passes the server's answer through unchanged, so callers
            // of IsDeviceWithSpeciesAvailable get the raw server result.
            BusinessRuleReload();
            return proxyReturn;
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object has no live session, so it is first bound to the session the
            // architecture layer supplies for deserialization; the cache registration below
            // depends on that.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            if (this._session != null && this.IsResourceObject)
            {
                // Only resource objects are added to the static part of the object cache; other
                // deserialized setups are not registered here.
                this._session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Runs last, after the session is set and the cache is updated, so parent links are
            // restored on an object that is already usable.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts at Standard, but LoadData always overwrites it from the contract, so the
        /// initializer matters only before the first load.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass _fieldNozzleInspectionSensitivity = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass.Standard;
     
        /// <summary>
        /// Called when the parent link is reloading itself.
        /// Used to check if other object references need reloading (intBusinessRuleCheck with reloadedObjects)
        /// </summary>
        /// <param name="reloadedObjects">The reloaded objects.</param>
        internal void ReloadLineInitializeLine(ref Dictionary<long, NamedObjectBase> reloadedObjects)
        {
            // Part of a reload pass in which reloadedObjects maps OIDs to objects already
            // refreshed in that pass. It is shared by reference across the objects being reloaded,
            // so one Line is reloaded once and reused by every setup that points to it.
            Logger.DoLog("ReloadLineInitializeLine called for {0}", this);
            // Nothing is done when the coupler holds no line OID; the setup then has no line to
            // refresh.
            if (this._fieldLineId.IsLoaded)
            {
                NamedObjectBase foundObject;

                if (!reloadedObjects.TryGetValue(this._fieldLineId.OID, out foundObject))
                {
                    if (this._fieldLine != null)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Reloading {0}", this._fieldLine);
                        // An existing proxy is refreshed in place, so references to it that are
                        // held elsewhere see the new data.
                        this._fieldLine.ReloadInitialize();
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Creating new proxy line with oid {0}", this._fieldLineId.OID);
                        // With no cached proxy, a new Line is built straight from the coupler, and
                        // that proxy then serves as this setup's cached line.
                        this._fieldLine = new ProxyBiz::Line(SessionInstance, this._fieldLineId);
                    }

                    // Recorded under the Line's own OID_Long, so later setups in the same pass
                    // find it under that key.
                    reloadedObjects.Add(this._fieldLine.OID_Long, this._fieldLine);
                }
                else
                {
                    // The `as` cast yields null when the recorded object is not a Line, and the
                    // null test then leaves the cached line untouched.
                    ProxyBiz::Line reloadedChild = foundObject as ProxyBiz::Line;
                    if (reloadedChild != null && reloadedChild != this._fieldLine)
                    {
                        Logger.DoLog("Assigning previously reloaded line to this setup:  {0}", this);
                        this._fieldLine = reloadedChild;
                    }
                }
            }
         }

        #endregion
            
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ProxyBase"/>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Setup(): base()
        {
        
            // Obsolete constructor that relies on the session supplied by the parameterless base
            // constructor. The new server object is created in the session's temporary setup
            // folder and its contract is loaded into this proxy, all inside the locked retry loop
            // and a transaction scope.
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup()"))
            {            
            
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    // LoadData takes LockObject as well. Monitor locks in C# are reentrant, so
                    // taking it again on the same thread inside this lock does not deadlock.
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    // The temporary folder is looked up inside the try block, so a
                                    // failure there is handled by the same retry and logging paths
                                    // as the create call.
                                    long lFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID_Long;
                                    // The create call returns the new object's data contract, and
                                    // LoadData gives this proxy its OID and fields from it. If
                                    // every attempt fails, the constructor still returns, but
                                    // LoadData has not run.
                                    LoadData( GetChannel().CreateFromFolder_Long( lFolderOid ) );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            // Committed only after the proxy has been filled from the contract; an exception from
            // the loop skips the commit.
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor


        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Setup(Folder folder)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder)"))
            {            
            
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    // Creates the setup in the given folder instead of the
                                    // temporary one. A null folder throws NullReferenceException
                                    // here, which the general catch logs and rethrows.
                                    LoadData(  GetChannel().CreateFromFolder_Long(  folder.OID_Long )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor

   

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Setup(string strName, string strUserText)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(string strName,string strUserText)"))
            {            
            
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    long lFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID_Long;
                                    // Same as the parameterless form, but the server also receives
                                    // the name and user text for the new setup.
                                    LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( lFolderOid, 
                                            strName, strUserText ) );

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(string strName,string strUserText): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Setup(Folder folder, string strName, string strUserText)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {            
            
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                // Folder, name and user text are all passed to the server in one
                                // create call, so no separate rename is needed afterwards.
                                LoadData(  GetChannel().CreateFromFolderWithNameUserText_Long(  folder.OID_Long, strName , strUserText )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor


        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Setup(Folder folder, string strName)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder,string strName)"))
            {            
            
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                // Name-only variant for an explicit folder; no user text is sent.
                                LoadData(  GetChannel().CreateFromFolderWithName_Long(  folder.OID_Long, strName )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ProxyBase"/>
        public Setup(ProxyArch::Session session) : base(session)
        {
        
            // Preferred form when more than one adapter is connected: base(session) binds this
            // proxy to the given session before the transaction scope and channel lookups use
            // SessionInstance.
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyArch.Session session)"))
            {            
                
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    // The temporary folder comes from the session passed in, so
                                    // each adapter connection uses its own folder.
                                    long lFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID_Long;
                                    LoadData( GetChannel().CreateFromFolder_Long( lFolderOid ) );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="session">The session.</param>
        public Setup(Folder folder, ProxyArch::Session session) : base(session)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {            
                
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    // Explicit-folder variant bound to the given session; a null
                                    // folder fails here in the same way as in the obsolete
                                    // overload.
                                    LoadData(  GetChannel().CreateFromFolder_Long(  folder.OID_Long )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <param name="session">The session.</param>
        public Setup(string strName, string strUserText, ProxyArch::Session session) : base(session)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(string strName,string strUserText, ProxyArch.Session session)"))
            {            
                
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                    // Name and user text go to the temporary folder of this
                                    // specific session.
                                    long lFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID_Long;
                                    LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( lFolderOid, 
                                            strName, strUserText ) );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(string strName,string strUserText, ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <param name="session">The session.</param>
        public Setup(Folder folder, string strName, string strUserText, ProxyArch::Session session) : base(session)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {            
                
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                // Creates the setup with name and user text in the caller's folder
                                // on the given session.
                                LoadData(  GetChannel().CreateFromFolderWithNameUserText_Long(  folder.OID_Long, strName , strUserText )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBiz::Setup"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="session">The session.</param>
        public Setup(Folder folder, string strName, ProxyArch::Session session) : base(session)
        {
        
            using( var metaLogger = new Log4NetRuntimeContextScope("Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {            
                
            
                using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
                {
            
            
                    int nCountAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
                                }
                                else
                                {
                                // Folder-and-name variant on the given session; the user text is
                                // left to the server.
                                LoadData(  GetChannel().CreateFromFolderWithName_Long(  folder.OID_Long, strName )  );
                                
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch ( System.ServiceModel.CommunicationException exception )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, exception, SessionInstance );
                            }
                            catch ( System.Net.Sockets.SocketException socketException )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nCountAttempts, socketException, SessionInstance );
                            }
                            catch ( Exception e )
                            {
                                Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, e );
                    
                                throw;
                            }
                        }
                    }
            
            transactionScope.Commit();
        }
            } // Log4NetRuntimeContextScope
        } // constructor



        /// <summary>
        /// NOTE: Maintenance/debugging only, do not use.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="session"></param>
        internal Setup(long nOid, ProxyArch::Session session) : base(session)
        {
            // Loads an existing server object by OID through the retry loop in Load, without a
            // transaction scope, since nothing is changed on the server.
            Load(nOid);
        }


        /// <summary>
        /// NOTE: Maintenance/debugging only, do not use.
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="session"></param>
        internal Setup(string strPath, ProxyArch::Session session) : base(session)
        {
            // Loads an existing server object by path rather than by OID; the path string is
            // handed to the server unchanged.
            Load(strPath);
        }

        


        /// <summary>
        /// Initalizes the proxy with the object contract
        /// </summary>
        /// <param name="data"></param>
        /// <param name="session"></param>
        internal Setup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data , ProxyArch::Session session) : base( session )
        {
            // Builds a proxy from a contract already fetched, with no server call; LoadObjects
            // uses this for batch results.
            LoadData(data );
        }

        /// <summary>
        /// Initalizes the proxy with the object contract
        /// </summary>
        /// <param name="data"></param>
        /// <param name="session"></param>
        internal Setup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch::Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when the contract is not a setup
            // contract, unlike LoadDataFromBase, which ignores other types.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup) data);
        }

        
        #endregion

        #region Loading and Creating

        /// <summary>
        /// Loads the objects with ODIs idsOfObjects and returns as ObjectDictionary
        /// </summary>
        /// <param name="idsOfObjects">List of object OIDs to load from SIPLACE Pro</param>
        /// <param name="session"></param>
        /// <returns>Returns all loaded objects with OIDs found in idsOfObjects</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects , ProxyArch::Session session)
        {
            // Batch loader. It first takes any setups already in the session's object cache, then
            // fetches the rest with a single LoadMultiple call, and wraps each returned contract
            // in a new proxy. The capacity is taken from the list as passed in.
            Dictionary<long, NamedObjectBase> loadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup> contractDictionary = null;
            
            int nCountAttempts = 0;

			// check if any objects are already loaded and shold not be reoaded
            foreach (long l in idsOfObjects)
            {
                // Objects already in the cache are reused rather than reloaded, which keeps one
                // proxy per OID. An id listed twice that is already cached makes Dictionary.Add
                // throw ArgumentException, so the ids must be distinct.
                ProxyBiz::Setup existingObject =  session.ObjectCache.GetServerObject(l) as ProxyBiz::Setup;
                if(existingObject != null)
                    loadedObjects.Add(l, existingObject);
            }

            // remove the already loaded objects from the list of objects to load
            foreach (KeyValuePair<long, NamedObjectBase> kvp in loadedObjects)
            {
                // Changes the caller's list: after this, idsOfObjects holds only the ids that
                // still have to be fetched.
                idsOfObjects.Remove(kvp.Key);
            }

            // When every id was found in the cache, no server call is made.
            if (idsOfObjects.Count > 0)
            {

                // Same retry pattern as the instance methods, but driven by the session parameter,
                // because this static method has no SessionInstance and takes no object lock.
                while (nCountAttempts < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref nCountAttempts);
                        }
                        else
                        {
						

                        // The channel is taken from the SessionManager for the given session,
                        // since the static method cannot use the instance GetChannel.
                        contractDictionary = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup>("ISetup", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, session);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Setup.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }

            }

            // Stays null if the retries ran out or nothing needed fetching; then only the cached
            // objects are returned.
            if (contractDictionary != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup> kvp in contractDictionary)
                {
                    // Ids the server returns with a null contract are skipped, so the result can
                    // hold fewer entries than were requested.
                    if (kvp.Value != null)
                    {
                        // The proxy constructor runs LoadData, which also registers the new proxy
                        // in the session cache.
                        ProxyBiz::Setup proxyObject  = new ProxyBiz::Setup(kvp.Value, session);
                        loadedObjects.Add(kvp.Key,proxyObject);
                    }
                }
            }

            return loadedObjects;
        }
        
        /// <summary>
        /// loads a proxy object from SIPLACE Pro using the given object id to identify the object.
        /// </summary>
        /// <param name="nOid"></param>
        private void Load(long nOid)
        {
            // Reads and loads under the lock with the usual retry pattern. No transaction scope is
            // used, because loading changes nothing on the server.
            int nCountAttempts = 0;
            lock (LockObject)
            {

                while (nCountAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                        }
                        else 
                        {
        
                        
                            // The fetched contract goes straight into LoadData. The log text names
                            // an int parameter, but the OID is a long.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Setup.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a proxy object from SIPLACE Pro using the given object path to identify the object.
        /// </summary>
        /// <param name="strPath"></param>
        private void Load(string strPath)
        {
            int nCountAttempts = 0;
            lock (LockObject)
            {

                while (nCountAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                        }
                        else
                        {
                            
                            // Path-based variant of Load; apart from the lookup key it behaves the
                            // same.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Setup.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }

            }
        }

        /// <summary>
        /// Loads the data if the given base contract is a setup contract.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A safe cast: a base contract of any other type is silently ignored here, rather than
            // throwing as the cast in the NamedObjectBase constructor does.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup setupData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup;
            if(setupData != null)
                LoadData(setupData);
        }

        /// <summary>
        /// Central state loader used by every constructor, by Load, by Reload and by the batch
        /// loader. It sets the OID, copies the scalar values, resets the line cache, and builds or
        /// reconciles the three collections so that existing proxy instances survive a reload.
        /// Everything runs under LockObject.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading Setup with OID: {0}", data.OID_Long);
                
                // A resource object that is already loaded is never refreshed; repeated loads
                // return at once.
                if (IsLoaded && this.IsResourceObject)
                    return;
                // Cleared before any field changes, so other code can tell a load is in progress.
                // If an exception leaves partway through, IsLoaded stays false.
                IsLoaded = false;

                // A negative OID is looked up in the session's OID map. When an entry exists, the
                // contract's OID is rewritten to the mapped value, so the proxy and the cache use
                // the mapped OID.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache registration below, because the cache is
                // keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registers this proxy under its OID so that later lookups and notifications for
                // that OID find this instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                _fieldFixAllNozzles = data.FixAllNozzles;
                _fieldWhisperPCBBarcodes = data.WhisperPCBBarcodes;
                // Enum fields come over the wire as ints and are cast back here; an unknown int is
                // stored as is.
                _fieldWhisperDownTheLineModeBarcodes = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcodes_Int;
                _fieldExternalVirtualInkspotHandling = data.ExternalVirtualInkspotHandling;
                _fieldReuseConcept = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept)data.ReuseConcept_Int;
                _fieldNozzleInspectionSensitivity = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass)data.NozzleInspectionSensitivity_Int;
                _fieldWhisperDownTheLineMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode)data.WhisperDownTheLineMode_Int;
                // The coupler must hold the new line OID before the station setup loop, because
                // that loop reads the Line property, which resolves through this coupler.
                _fieldLineId.SetOID(data.Line_Long, SessionInstance);
                // Drops the cached line so that the next access resolves it again from the updated
                // coupler, even if the line OID changed.
                _fieldLine = null;

                // First load: the dictionary proxy is created and filled. Later loads reconcile
                // the existing instance instead, in the else branch.
                if (_fieldStationSetups == null)
                {
                    List<bool> readOnlyFlags = new List<bool>();
                    // A single true flag is passed for station setups, while comments get false.
                    // What the flag list controls is decided inside DictionaryProxy.
                    readOnlyFlags.Add(true);
                
                    // Resource objects get a collection with no association id and no change
                    // handlers; only non-resource setups report changes back to the server.
                    if (this.IsResourceObject)
                    {
                       this._fieldStationSetups = new DictionaryProxy<ProxyBiz::StationInLine, ProxyBiz::StationSetup>(SessionInstance, this, false, readOnlyFlags);
                    }
                    else
                    {
                        this._fieldStationSetups = new DictionaryProxy<ProxyBiz::StationInLine, ProxyBiz::StationSetup>(SessionInstance, this, AssociationId.Setup_m_spStationSetups, false, readOnlyFlags);

                        // These handlers all throw, so public changes to StationSetups fail, while
                        // loading fills it through AddInternal.
                        _fieldStationSetups.DictionaryAdding += OnStationSetupsAdding;
                        _fieldStationSetups.DictionaryRemoving += OnStationSetupsRemoving;
                        _fieldStationSetups.DictionaryClearing += OnStationSetupsClearing;
                    }

                    if (data.StationSetups != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup> kvp in data.StationSetups)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine keyData = kvp.Key;
                            // Keys are references to station-in-line objects that belong to the
                            // line, so the current Line is passed in to resolve them.
                            ProxyBiz::StationInLine foundKeyObject = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, ProxyBiz::StationInLine>(SessionInstance, keyData, this._fieldStationSetups, Line);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup valueData = kvp.Value;
                            // Values are station setups owned by this setup, created or reused
                            // under the StationSetups association id.
                            ProxyBiz::StationSetup foundValueObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup, ProxyBiz::StationSetup>(SessionInstance, valueData, this._fieldStationSetups, AssociationId.Setup_m_spStationSetups);
         
                            // A key that cannot be resolved drops the whole entry, so the
                            // dictionary can hold fewer entries than the contract.
                            if (foundKeyObject != null)
                                this._fieldStationSetups.AddInternal(foundKeyObject, foundValueObject);
                        }
                    }
                }
                else
                {
                    if (data.StationSetups != null)
                    {
                    // Keys that are in the current dictionary but no longer wanted are collected
                    // before any changes. They are removed only after the incoming entries have
                    // been applied.
                    List<ProxyBiz::StationInLine> itemsToRemove = CollectionHelper.GetItemsToBeRemoved(ref _fieldStationSetups, data.StationSetups);

                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup> kvp in data.StationSetups)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine keyData = kvp.Key;
                            ProxyBiz::StationInLine foundKeyObject = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, ProxyBiz::StationInLine>(SessionInstance, keyData, this._fieldStationSetups, Line);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup valueData = kvp.Value;
                            ProxyBiz::StationSetup foundValueObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup, ProxyBiz::StationSetup>(SessionInstance, valueData, this._fieldStationSetups, AssociationId.Setup_m_spStationSetups);

          
                            if (foundKeyObject != null)
                            {
                                bool bContains = this._fieldStationSetups.ContainsKey(foundKeyObject);
                                // Example: key B currently maps to S2, but the contract gives S2b.
                                // B is removed and added again with S2b. A key C that is not yet
                                // present is added in the else branch.
                                if (bContains && foundValueObject != this._fieldStationSetups[foundKeyObject])
                                {
                                    this._fieldStationSetups.RemoveInternal(foundKeyObject);
                                    this._fieldStationSetups.AddInternal(foundKeyObject, foundValueObject);
                                }
                                else
                                {
                                    // A key that is present with the same value object is left
                                    // untouched, which keeps its instance and position.
                                    if (!bContains)
                                    {
                                        this._fieldStationSetups.AddInternal(foundKeyObject, foundValueObject);
                                    }
                                }
                            }
                        }

                        // Removals run last, so entries just added or replaced are already in
                        // place when stale keys go.
                        foreach(ProxyBiz::StationInLine itemToRemove in itemsToRemove)
                        {
                            this._fieldStationSetups.RemoveInternal(itemToRemove);
                        }
                    }
                    else
                    {
                        // A contract with no station setups empties the existing dictionary
                        // instead of leaving stale entries.
                        _fieldStationSetups.ClearInternal();
                    }
                }
            
                if (_fieldComments == null)
                {
                    List<bool> readOnlyFlags = new List<bool>();
                    // Comments use a false flag, unlike the true flag used for station setups.
                    readOnlyFlags.Add(false);
                
                    if (this.IsResourceObject)
                    {
                       this._fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, readOnlyFlags);
                    }
                    else
                    {
                        // Non-resource setups send comment changes to the server through the
                        // handlers below.
                        this._fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Setup_m_spComments, false, readOnlyFlags);

                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int keyData = kvp.Key;
                            KeyValuePair<long, string> valueData = kvp.Value;
                            // Each value pairs the record OID (Key) with the text (Value); both
                            // are stored, so later reloads can compare records.
                            this._fieldComments.AddInternal(keyData, valueData.Value, valueData.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Keys that are present locally but absent from the contract are collected
                        // before the loop, then removed at the end.
                        List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int keyData = kvp.Key;
                            KeyValuePair<long, string> valueData = kvp.Value;
                            // Example: key 3 is held locally with record 10, and the contract
                            // brings key 3 with record 11. The record check fails, key 3 is
                            // removed and taken off the removal list, then added again with record
                            // 11. The same key and record leaves the entry unchanged.
                            if (!this._fieldComments.ContainsCollectionRecord(keyData,valueData.Key))
                            {
                                if (this._fieldComments.ContainsKey(keyData))
                                {
                                    this._fieldComments.RemoveInternal(keyData);
                                    // Taking the key off the removal list stops the final loop
                                    // from deleting the entry just added again.
                                    itemsToRemove.Remove(keyData);
                                }
                                this._fieldComments.AddInternal(keyData, valueData.Value, valueData.Key);
                            }
                        }

                        foreach(int itemToRemove in itemsToRemove)
                        {
                            this._fieldComments.RemoveInternal(itemToRemove);
                        }
                    }
                    else
                    {
                        // A null comment map from the server clears all local comments.
                        _fieldComments.ClearInternal();
                    }
                }
            
                if (_fieldExternalLinks == null)
                {
                
                    if (this.IsResourceObject)
                    {
                       // The resource-object list is created without an association id or change
                       // handlers, like the two dictionaries above.
                       this._fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false,false);
                    }
                    else
                    {
                        this._fieldExternalLinks = new ListProxy<ProxyBiz::ExternalLink>(SessionInstance, this, AssociationId.Setup_m_spExternalLinks, false, false);

                        this._fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        // Swap and move also send changes to the server, since order is part of
                        // this list's state.
                        this._fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += OnExternalLinksMoving;
            
                    }

                    // On first load each link is created or reused under the external-links
                    // association and appended in contract order.
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink datum in data.ExternalLinks)
                        {
                            ProxyBiz::ExternalLink foundObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ProxyBiz::ExternalLink>(SessionInstance, datum, this._fieldExternalLinks, AssociationId.Setup_m_spExternalLinks);
                            this._fieldExternalLinks.AddInternal(foundObject);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps indices in the incoming list to link proxies that already exist, so
                    // that surviving links keep their instances.
                    Dictionary<long,ProxyBiz::ExternalLink> foundOldItems = CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks) ;
                    List<ProxyBiz::ExternalLink> foundObjects = new List<ProxyBiz::ExternalLink>(data.ExternalLinks.Count);
                    int index = 0;
                    
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink datum in data.ExternalLinks)
                    {
                        ProxyBiz::ExternalLink foundObject = null;
                        // Example: three incoming links, with existing objects found for indices 0
                        // and 2. Those two are reused and reloaded in place, index 1 gets a new
                        // proxy, and the list is synced to [old0, new1, old2].
                        if (foundOldItems.ContainsKey(index))
                        {
                            foundObject = foundOldItems[index];
                            // Reloading the existing link in place updates its fields without
                            // replacing the instance that callers may already hold.
                            foundObject.LoadData(datum);
                        }
                        else
                        {
                            foundObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ProxyBiz::ExternalLink>(SessionInstance, datum, this._fieldExternalLinks, AssociationId.Setup_m_spExternalLinks);
                        }
                        foundObjects.Add(foundObject);
                        index++;
                    }

                    // SyncInternal gets the complete ordered list, so order and membership come
                    // from the contract.
                    this._fieldExternalLinks.SyncInternal(foundObjects);
                }
                else
                {
                    // A null link list from the server clears the local list.
                    this._fieldExternalLinks.ClearInternal();
                }
            
                // Sets the object type to Setup before OnLoadDataComplete runs.
                UpdateObjectType(ObjectType.Setup);

                // call the base classes version of this method
                OnLoadDataComplete(data);
                // Set only after every field and collection is in place; an early return or an
                // exception leaves it false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Single attempt with no retry loop or liveness probe; used when a surrounding
                    // reload pass drives the refresh. Any failure is logged and rethrown.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    // Set only when the fetch and the load both succeed; a thrown exception leaves
                    // the flag as it was.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// Reloads this instance.
        /// </summary>                       
        public override void Reload()
        {
            // Public refresh from the server using the retry pattern. The lock is held across the
            // network call, so other calls on this object wait until the reload ends.
            using (var metaLogger = new Log4NetRuntimeContextScope("Reload"))
            {
                int nCountAttempts = 0;

                lock (LockObject)
                {

                    while (nCountAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi_Long(OID_Long);
                                // Runs the same reconciliation as the constructors, so existing
                                // collection instances and their items are kept where possible.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Setup.Reload(): Got exception!", Logger.LogLevel.Error, e);

                            throw;
                        }
                    }

                }
            }
        }

    
        /// <summary>
        /// called when the user adds to the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">The type and value added to the collection</param>
        /// <returns>returns OID of the new collection.</returns>
        private static long OnStationSetupsAdding(object sender, DictionaryChangeArgs args)
        {
            // Attached only for non-resource setups. Any public add to StationSetups throws; the
            // map changes only through AssignLine on the server and a later load.
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Called when the user removes an item from the collection.
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID of the collection being modified, the OID of the item being removed and the type of the item being removed</param>
        /// <returns>returns OID of the collection.</returns>
        private static long OnStationSetupsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Public removal is blocked in the same way; loading uses RemoveInternal instead.
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Called when the user clears the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID of the collection being modified</param>
        /// <returns>returns OID of the collection.</returns>
        private static long OnStationSetupsClearing(object sender, DictionaryChangeArgs args)
        {
            // Clearing is blocked too; an empty contract clears the map through ClearInternal
            // during load.
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }
        
        /// <summary>
        /// called when the user adds to the map
        /// </summary>
        /// <param name="sender">The reference to the map</param>
        /// <param name="args">The key, value, and type added to the map</param>
        /// <returns>returns OID of the new map record.</returns>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                // Starts at -1 and takes the OID the server assigns to the new comment record; the
                // collection receives this value as the handler's return.
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // Single server call with no retry loop; a communication failure
                        // propagates to the collection that raised the event.
                        nOIDForInsert = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }

                    transactionScope.Commit();
                }
                // Returned after the commit, so the OID is handed back only once the scope has
                // committed.
                return nOIDForInsert;

            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user removes an item from the map.
        /// </summary>
        /// <param name="sender">The reference to the map</param>
        /// <param name="args">Contail AID of the map being modified, the OID of the item being removed and the type of the item being removed</param>
        /// <returns>returns OID of the map.</returns>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                // Nothing is assigned on removal, so this handler always returns -1.
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // Removes the comment by key alone; the record OID is not sent.
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user clears the map
        /// </summary>
        /// <param name="sender">The reference to the map</param>
        /// <param name="args">Contail AID of the map being modified</param>
        /// <returns>returns OID of the map.</returns>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                // Clearing likewise always returns -1.
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // One server call clears every comment of this setup.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        
        /// <summary>
        /// called when the user adds to the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">The type and value added to the collection</param>
        /// <returns>returns OID of the new collection.</returns>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Runs before the lock and the server call, so a link from a different session
                    // is rejected before anything is sent.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // Only the link's OID is sent; args.Item must be an ExternalLink, or the
                        // cast throws InvalidCastException. The handler returns -1.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;

            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user removes an item from the collection.
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID of the collection being modified, the OID of the item being removed and the type of the item being removed</param>
        /// <returns>returns OID of the collection.</returns>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // The server is told the position, not the OID, read from the list as it
                        // stands when the handler runs; the handler must therefore run before the
                        // item leaves the local list.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, (int)this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user clears the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID of the collection being modified</param>
        /// <returns>returns OID of the collection.</returns>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // One call clears every link on the server; the handler returns -1.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user swaps objects in the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID, index1, index2 of the collection being modified</param>
        /// <returns>returns OID of the collection.</returns>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // Value1 and Value2 are the two positions to swap, cast to int for the
                        // service.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, (int)args.Value1, (int)args.Value2);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Called when the user moves an object in the collection
        /// </summary>
        /// <param name="sender">The reference to the collection</param>
        /// <param name="args">Contail AID, index1, index2 of the collection being modified</param>
        /// <returns>returns OID of the collection.</returns>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {

            using (var metaLogger = new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nOIDForInsert = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // Value1 and Value2 are the source and target positions of the move, sent
                        // as ints.
                        GetChannel().ExternalLinksMove_Long(OID_Long, (int)args.Value1, (int)args.Value2);
                    }

                    transactionScope.Commit();
                }
                return nOIDForInsert;
            } // Log4NetRuntimeContextScope
        }

        #endregion


        #region Primitive Properties

        /// <summary>
        /// If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False
        /// </summary>
      	[DefaultValue(false)]
		[Documentation("If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FixAllNozzles
        {
            get
            {
                return this._fieldFixAllNozzles;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_bool FixAllNozzles"))               
				{
				
					// Setting the current value returns at once: no server call, no rollback
					// record and no transaction scope.
					if (this._fieldFixAllNozzles.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Order matters: the server is written first, then the old
                                        // value is recorded for rollback, then the field changes.
                                        // If the server call throws, neither the rollback record
                                        // nor the field changes.
                                        GetChannel().set_FixAllNozzles_Long(OID_Long, value);
                                        // The value before the change is boxed and registered
                                        // under its property id, so that Undo can restore it
                                        // later.
                                        RollbackManager.Set((object)_fieldFixAllNozzles, PropertyId.Setup_FixAllNozzles, this);
                                        _fieldFixAllNozzles = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool FixAllNozzles: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Returns the Comments collection
        /// </summary>
		[Documentation("Returns the Comments collection")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Returns the live collection proxy, not a copy; for non-resource setups, changes
                // made through it call the comment handlers and reach the server.
                return _fieldComments;
            }
        }

        /// <summary>
        /// Enables and disables the whispering of pcb barcodes at the line.
        /// </summary>
      	[DefaultValue(false)]
		[Documentation("Enables and disables the whispering of pcb barcodes at the line.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool WhisperPCBBarcodes
        {
            get
            {
                return this._fieldWhisperPCBBarcodes;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_bool WhisperPCBBarcodes"))               
				{
				
					if (this._fieldWhisperPCBBarcodes.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Same write, rollback, assign order as FixAllNozzles.
                                        GetChannel().set_WhisperPCBBarcodes_Long(OID_Long, value);
                                        RollbackManager.Set((object)_fieldWhisperPCBBarcodes, PropertyId.Setup_WhisperPCBBarcodes, this);
                                        _fieldWhisperPCBBarcodes = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool WhisperPCBBarcodes: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Determines the mode of whispering barcodes.
        /// </summary>
      	[DefaultValue(WhisperDownTheLineModeBarcodes.Disabled)]
		[Documentation("Determines the mode of whispering barcodes.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes
        {
            get
            {
                return this._fieldWhisperDownTheLineModeBarcodes;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes"))               
				{
				
					if (this._fieldWhisperDownTheLineModeBarcodes.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // The enum is sent as an int, and LoadData casts it back
                                        // the same way.
                                        GetChannel().set_WhisperDownTheLineModeBarcodes_Int_Long(OID_Long, (int)value);
                                        RollbackManager.Set((object)_fieldWhisperDownTheLineModeBarcodes, PropertyId.Setup_WhisperDownTheLineModeBarcodes, this);
                                        _fieldWhisperDownTheLineModeBarcodes = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Enables the control of panel production by an external system.
        /// </summary>
      	[DefaultValue(false)]
		[Documentation("Enables the control of panel production by an external system.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ExternalVirtualInkspotHandling
        {
            get
            {
                return this._fieldExternalVirtualInkspotHandling;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_bool ExternalVirtualInkspotHandling"))               
				{
				
					if (this._fieldExternalVirtualInkspotHandling.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Same server-then-rollback-then-field order as the other
                                        // setters.
                                        GetChannel().set_ExternalVirtualInkspotHandling_Long(OID_Long, value);
                                        RollbackManager.Set((object)_fieldExternalVirtualInkspotHandling, PropertyId.Setup_ExternalVirtualInkspotHandling, this);
                                        _fieldExternalVirtualInkspotHandling = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool ExternalVirtualInkspotHandling: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Live list proxy; add, remove, clear, swap and move on it go to the server
                // through the external link handlers.
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used).
        /// </summary>
      	[DefaultValue(SetupReuseConcept.Undefined)]
		[Documentation("Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used).")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept ReuseConcept
        {
            get
            {
                return this._fieldReuseConcept;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_ProxyBizTypes.SetupReuseConcept ReuseConcept"))               
				{
				
					if (this._fieldReuseConcept.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Sent as int; the rollback record holds the enum value,
                                        // which is what Undo casts back.
                                        GetChannel().set_ReuseConcept_Int_Long(OID_Long, (int)value);
                                        RollbackManager.Set((object)_fieldReuseConcept, PropertyId.Setup_ReuseConcept, this);
                                        _fieldReuseConcept = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:ProxyBizTypes.SetupReuseConcept ReuseConcept: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Defines the class of the nozzle inspection which is done at the station.
        /// </summary>
      	[DefaultValue(NozzleInspectionSensitivityClass.Standard)]
		[Documentation("Defines the class of the nozzle inspection which is done at the station.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass NozzleInspectionSensitivity
        {
            get
            {
                return this._fieldNozzleInspectionSensitivity;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleInspectionSensitivityClass NozzleInspectionSensitivity"))               
				{
				
					if (this._fieldNozzleInspectionSensitivity.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Once the server accepts the change, the local value
                                        // replaces the Standard default that was set at field
                                        // initialisation.
                                        GetChannel().set_NozzleInspectionSensitivity_Int_Long(OID_Long, (int)value);
                                        RollbackManager.Set((object)_fieldNozzleInspectionSensitivity, PropertyId.Setup_NozzleInspectionSensitivity, this);
                                        _fieldNozzleInspectionSensitivity = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:ProxyBizTypes.NozzleInspectionSensitivityClass NozzleInspectionSensitivity: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Returns a static string Array of the Station Names in this Setup
        /// </summary>
		[Documentation("Returns a static string Array of the Station Names in this Setup")]
		[Model(false)]
        public ArrayList StationNameList
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_System.Collections.ArrayList StationNameList"))               
				{
				
					
					// Not cached: each read asks the server again. It stays null when
					// SessionInstance is null or when no attempt succeeds.
					ArrayList result = null;

					int nCountAttempts = 0;

					// With no session the getter returns null without a server call or a lock.
					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        // The ArrayList comes straight from the channel; whatever
                                        // element types the service put in it reach the caller
                                        // unchanged.
                                        result = GetChannel().get_StationNameList_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:System.Collections.ArrayList StationNameList: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
        /// Returns a static string Array of the Location Names in this Setup
        /// </summary>
		[Documentation("Returns a static string Array of the Location Names in this Setup")]
		[Model(false)]
        public ArrayList LocationNameList
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_System.Collections.ArrayList LocationNameList"))               
				{
				
					
					ArrayList result = null;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        // Same read pattern as StationNameList; the result is null
                                        // when the session is missing or the attempts run out.
                                        result = GetChannel().get_LocationNameList_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:System.Collections.ArrayList LocationNameList: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
		/// (line control needs it to fulfill the interface ILineControl2 to the station).
		/// </summary>
		[Model(false)]
        public bool IsWDTLCapable
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_bool IsWDTLCapable"))               
				{
				
					
					// Defaults to false, so a missing session or exhausted retries read as "not
					// capable".
					bool result = false;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_IsWDTLCapable_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool IsWDTLCapable: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
		/// Ues this to validate if it is possilbe to use this line with different types of components with different sizes (mixed 7mm and 5mm components on a S-20).
		/// </summary>
		[Model(false)]
        public bool IsMixed705
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_bool IsMixed705"))               
				{
				
					
					// False is returned when no call succeeds, the same as a real "false" from the
					// server.
					bool result = false;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_IsMixed705_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool IsMixed705: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

		[Model(false)]
        public int TotalAvailablePlacingAreas
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_int TotalAvailablePlacingAreas"))               
				{
				
					
					// Reads 0 when no call succeeds, which cannot be told apart from a real count
					// of zero.
					int result = 0;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_TotalAvailablePlacingAreas_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:int TotalAvailablePlacingAreas: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

		[Model(false)]
        public bool IsPCBBarcodeWDTLCapable
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_bool IsPCBBarcodeWDTLCapable"))               
				{
				
					
					// Live server query on every read; false when the session is missing or the
					// calls fail.
					bool result = false;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_IsPCBBarcodeWDTLCapable_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool IsPCBBarcodeWDTLCapable: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

                
        /// <summary>
        /// Gets whether the setup supports alternative components.
        /// </summary>
		[Model(false)]
        public bool SupportsAlternativeComponents
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_bool SupportsAlternativeComponents"))               
				{
				
					
					// Same server query pattern; false when the session is missing or the calls
					// fail.
					bool result = false;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_SupportsAlternativeComponents_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool SupportsAlternativeComponents: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

		[Model(false)]
        public bool DoesAnyStationSupportSPS
        {
            get
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("get_bool DoesAnyStationSupportSPS"))               
				{
				
					
					// Server query on every read; false when the session is missing or the calls
					// fail.
					bool result = false;

					int nCountAttempts = 0;

					if(SessionInstance != null)
                    {
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									
									{
							
							
                                        result = GetChannel().get_DoesAnyStationSupportSPS_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:bool DoesAnyStationSupportSPS: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
                    }
					return result;
				} // Log4NetRuntimeContextScope
            }
        }

        /// <summary>
		/// (line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line.
		/// </summary>
       	[DefaultValue(WhisperDownTheLineMode.Disabled)]
		[Documentation("(line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line.")]
		[Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode WhisperDownTheLineMode
        {
            get
            {
                return this._fieldWhisperDownTheLineMode;
            }
            set
            {
				using (var metaLogger = new Log4NetRuntimeContextScope("set_ProxyBizTypes.WhisperDownTheLineMode WhisperDownTheLineMode"))               
				{
				
					// Same equality short-circuit as the other setters.
					if (this._fieldWhisperDownTheLineMode.Equals(value))
					{
						return;
					}

					using( TransactionScope transactionScope = new TransactionScope( this.SessionInstance ) )
					{
			
			
						int nCountAttempts = 0;
						lock (LockObject)
						{

							while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCountAttempts );
									}
									else
									{
										
                                        // Same write, rollback, assign order as the other setters,
                                        // with the enum sent as an int.
                                        GetChannel().set_WhisperDownTheLineMode_Int_Long(OID_Long, (int)value);
                                        RollbackManager.Set((object)_fieldWhisperDownTheLineMode, PropertyId.Setup_WhisperDownTheLineMode, this);
                                        _fieldWhisperDownTheLineMode = value;
                                    
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Setup:ProxyBizTypes.WhisperDownTheLineMode WhisperDownTheLineMode: Got exception!" , Logger.LogLevel.Error, e );
						       
									throw;
								}
							}
						}
						
						transactionScope.Commit();
					}
				} // Log4NetRuntimeContextScope
            }
        }
        #endregion

        #region Associations




        /// <summary>
        /// Retrieves the Line object.
        /// </summary>
		[Documentation("Use this type of link to maintain a live connection to a Line object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Line Line
        {
            get
            {
                // The fast path returns the cached proxy without logging scope or lookup.
                if (this._fieldLine != null)
                {
                    return this._fieldLine;
                }

                using (var metaLogger = new Log4NetRuntimeContextScope("get_ProxyBiz.Line Line"))
                {
                    // With no line OID in the coupler the getter returns null. Otherwise the proxy
                    // is fetched or created from the coupler once and then cached.
                    if (this._fieldLineId.IsLoaded)
                    {
                        this._fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Line>(this.SessionInstance, this._fieldLineId);
                    }

                    return this._fieldLine;
                }
            }
        }
        /// <summary>
        /// Link to StationSetupCollection, which contains a list of links to
        /// camera, vision system, and station location per each station in a line.
        /// </summary>
		[Documentation("Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StationInLine",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.ReferenceNonServerObject, PropertyId.StationSetupCollection_Token1)]
		[CollectionType("StationSetup",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object, PropertyId.StationSetupCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<ProxyBiz::StationInLine,ProxyBiz::StationSetup> StationSetups
        {
            get
            {
                // Returns the live proxy; its add, remove and clear handlers throw, so the result
                // is in effect read-only for callers.
                return _fieldStationSetups;
            }
        }

        /// <summary>
        /// Calls AssignLine_Long in Siplace Pro through the proxy. This method is intended to be used by Siplace Pro and not customizations. Modifying the Line collection is considered internal to Siplace Pro.
        /// </summary>
        /// <param name="pLine"></param>
        /// <returns>Returns if line could be set</returns>
        public bool AssignLine(ProxyBiz::Line pLine)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("AssignLine_Long"))               
            {
                
                try
                {
                    // A null line is sent as a null OID, which asks the server to detach the line
                    // from this setup.
                    long? nOidLine = (pLine == null ? null : (long?)pLine.OID_Long);
                    bool proxyReturn = false;

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {

                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Unlike most methods, only communication and socket exceptions
                                // are caught inside the loop. Anything else escapes to the outer
                                // catch, which logs and rethrows, and the commit is skipped.
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        // proxyReturn stays false if no attempt succeeds, and the
                                        // business-rule step then leaves the cached line alone.
                                        proxyReturn = GetChannel().AssignLine_Long(OID_Long, nOidLine);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        // The business-rule step runs only after this commit, so the reload reads
                        // the committed assignment.
                        transactionScope.Commit();
                    }
                    // Runs after the commit. It reloads server-side state, because assigning a
                    // line changes the station setups on the server, and then, if the server
                    // accepted it, caches pLine as the new Line.
                    proxyReturn = OnAssignLineBusinessRuleCheck(proxyReturn, pLine);
                    return proxyReturn;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Setup.AssignLine(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Retrieves the table which holds the given feeder.
        /// </summary>
        /// <param name="pFeeder">The feeder</param>
        /// <param name="ppTable">The table holding the feeder</param>
        /// <returns>True if a table was found, otherwise false.</returns>
        public bool GetTableFromFeeder(IFeeder pFeeder, out ProxyBiz::Table ppTable)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("GetTableFromFeeder_Long"))               
            {
                
                try
                {
                    // The feeder must be a proxy ObjectBase: another implementation makes the cast
                    // throw InvalidCastException, and a null feeder throws NullReferenceException
                    // on the property read.
                    long feederOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeeder).OID_Long;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table tableData = null;
                    // Set before any call, so the out parameter has a value on every path,
                    // including exhausted retries.
                    ppTable = null;
                    bool proxyReturn = false;

                        // A read, so no transaction scope; the retry loop alone protects the call.
                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        proxyReturn = GetChannel().GetTableFromFeeder_Long(OID_Long, feederOID, out tableData);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        // The contract is turned into a shared server proxy; tableData is still
                        // null if no attempt succeeded, and the conversion result depends on how
                        // GetOrCreateServer treats null.
                        ppTable = (ProxyBiz::Table) ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, ProxyBiz::Table>(this.SessionInstance, tableData);
                    return proxyReturn;
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.GetTableFromFeeder(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }
        
        
         /// <summary>
         /// Calls SetAllFixed_Long in Siplace Pro through the proxy.
         /// </summary>
         /// <param name="bSetFeedersFixed">if set to <c>true</c> [set feeders fixed].</param>
         /// <param name="bSetComponentsFixed">if set to <c>true</c> [set components fixed].</param>
        public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("SetAllFixed_Long"))               
            {
                
                try
                {
                    // Local copies of the arguments are passed to the channel; the originals go to
                    // the business-rule step after commit.
                    bool fieldbSetFeedersFixed = bSetFeedersFixed;
                    bool fieldbSetComponentsFixed = bSetComponentsFixed;

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {

                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        // One server call fixes feeders and/or components
                                        // depending on the two flags.
                                        GetChannel().SetAllFixed_Long(OID_Long, fieldbSetFeedersFixed, fieldbSetComponentsFixed);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    // Reloads business rules after the commit, so they see the new fixed state.
                    OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.SetAllFixed(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }


         /// <summary>
         /// Calls SetAllUnFixed_Long in Siplace Pro through the proxy.
         /// </summary>
         /// <param name="bSetFeedersUnFixed">if set to <c>true</c> [set feeders un fixed].</param>
         /// <param name="bSetComponentsUnFixed">if set to <c>true</c> [set components un fixed].</param>
        public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("SetAllUnFixed_Long"))               
            {
                
                try
                {
                    bool fieldbSetFeedersUnFixed = bSetFeedersUnFixed;
                    bool fieldbSetComponentsUnFixed = bSetComponentsUnFixed;

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {

                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        // Mirror of SetAllFixed: the flags choose whether feeders,
                                        // components or both are unfixed.
                                        GetChannel().SetAllUnFixed_Long(OID_Long, fieldbSetFeedersUnFixed, fieldbSetComponentsUnFixed);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    // Runs only when the retry loop and commit finished without an exception.
                    OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.SetAllUnFixed(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Calls GetLocationNumberForStation_Long in Siplace Pro through the proxy.
        /// </summary>
        /// <param name="pStationInLine">The p station in line.</param>
        /// <param name="pStationLocation">The p station location.</param>
        /// <param name="lTrackNumber">The l track number.</param>
        /// <returns></returns>
        public int GetLocationNumberForStation(ProxyBiz::StationInLine pStationInLine, ProxyBiz::StationLocation pStationLocation, int lTrackNumber)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("GetLocationNumberForStation_Long"))               
            {
                
                try
                {
                    // Null station or location proxies become null OIDs; the server decides how to
                    // treat them.
                    long? nOidStationInLine = (pStationInLine == null ? null : (long?)pStationInLine.OID_Long);
                    long? nOidStationLocation = (pStationLocation == null ? null : (long?)pStationLocation.OID_Long);
                    int lTrackNumberFld = lTrackNumber;
                    int result = 0;

                    int nCountAttempts = 0;
                    lock (LockObject)
                    {

                        while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                }
                                else
                                {

                                    // No transaction scope, since this is a read. The result is 0
                                    // if no attempt succeeds.
                                    result = GetChannel().GetLocationNumberForStation_Long(OID_Long, nOidStationInLine, nOidStationLocation, lTrackNumberFld);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.GetLocationNumberForStation(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Calls DeleteUnusedChildTables_Long in Siplace Pro through the proxy.
        /// </summary>
        public void DeleteUnusedChildTables()
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("DeleteUnusedChildTables_Long"))               
            {
                
                try
                {

                    // The server call runs without a transaction scope and without a business-rule
                    // reload afterwards, so local collections keep their state until the next
                    // reload or notification.
                    int nCountAttempts = 0;
                    lock (LockObject)
                    {

                        while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                }
                                else
                                {

                                    GetChannel().DeleteUnusedChildTables_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.DeleteUnusedChildTables(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }


        /// <summary>
        /// Calls GetAbbreviatedLocationString_Long in Siplace Pro through the proxy.
        /// </summary>
        /// <param name="stationSetup">The station setup.</param>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public string GetAbbreviatedLocationString(ProxyBiz::StationSetup stationSetup, ProxyBiz::Location location)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("GetAbbreviatedLocationString_Long"))               
            {
                
                try
                {
                    // Null setup or location is sent as a null OID rather than rejected here.
                    long? nOidStationSetup = (stationSetup == null ? null : (long?)stationSetup.OID_Long);
                    long? nOidLocation = (location == null ? null : (long?)location.OID_Long);
                    string result = null;

                    int nCountAttempts = 0;
                    lock (LockObject)
                    {

                        while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                }
                                else
                                {

                                    // The result stays null when the attempts run out.
                                    result = GetChannel().GetAbbreviatedLocationString_Long(OID_Long, nOidStationSetup, nOidLocation);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.GetAbbreviatedLocationString(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Calls SynchronizeMTCMultipleTraysPerLevel_Long in Siplace Pro through the proxy.
        /// </summary>
        /// <param name="bActive">if set to <c>true</c> [b active].</param>
        public void SynchronizeMTCMultipleTraysPerLevel(bool bActive)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("SynchronizeMTCMultipleTraysPerLevel_Long"))               
            {
                
                try
                {
                    bool fieldbActive = bActive;

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {

                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        // Runs inside a transaction; the business-rule reload
                                        // follows once the commit is done.
                                        GetChannel().SynchronizeMTCMultipleTraysPerLevel_Long(OID_Long, fieldbActive);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bActive);
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.SynchronizeMTCMultipleTraysPerLevel(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }
        
        
        /// <summary>
        /// determines if a device with the given species (DeviceSpecies) is contained in this setup
        /// </summary>
        /// <param name="nDeviceSpecies"></param>
        public bool IsDeviceWithSpeciesAvailable(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies nDeviceSpecies)
        {
            using (var metaLogger = new Log4NetRuntimeContextScope("IsDeviceWithSpeciesAvailable_Int_Long"))               
            {
                
                try
                {
                    // The species enum is sent as an int.
                    int nDeviceSpeciesFld = (int)nDeviceSpecies;
                    bool result = false;
                    bool proxyReturn = false;

                    // This read also runs inside a transaction scope, unlike most other reads in
                    // this class.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {

                        int nCountAttempts = 0;
                        lock (LockObject)
                        {

                            while (nCountAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCountAttempts);
                                    }
                                    else
                                    {

                                        proxyReturn = GetChannel().IsDeviceWithSpeciesAvailable_Int_Long(OID_Long, nDeviceSpeciesFld);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, exception, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCountAttempts, socketException, this.SessionInstance);
                                }
                            }
                        }

                        // Copied before the commit; proxyReturn is still false when every attempt
                        // failed.
                        result = proxyReturn;
                        transactionScope.Commit();
                    }
                    // The handler reloads business rules and returns the value unchanged, so the
                    // result is the server's answer.
                    result = OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(result, nDeviceSpecies);
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog( "Setup.IsDeviceWithSpeciesAvailable_Int(): Got exception!" , Logger.LogLevel.Error, e );
                    throw;
                }
                
            } // Log4NetRuntimeContextScope
        }
        #endregion


        #region Public Accessors
        /// <summary>
        /// Gets the channel for communicating with the service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup GetChannel()
        {
            // Looked up from the SessionManager on every call by the "ISetup" key and the session,
            // so no channel is kept in the object and the session decides which endpoint is used.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup)SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup>("ISetup", SessionInstance);
        }
        #endregion


        /// <summary>
        /// Gets the proxy channel for communicating with the service.
        /// </summary>
        /// <returns></returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Explicit interface member: reachable only through IProxy, and returns the same
            // channel GetChannel would.
            return GetChannel();
        }

        /// <summary>
        /// Creates the SubObjects from the create notification.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a notification about a new sub-object by association id, so the collection
            // that owns the association creates the item.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                    case AssociationId.Setup_m_spStationSetups:
                        _fieldStationSetups.ProcessCreateNotification(notificationCreate);
                        break;
                    case AssociationId.Setup_m_spComments:
                        _fieldComments.ProcessCreateNotification(notificationCreate);
                        break;
                    case AssociationId.Setup_m_spExternalLinks:
                        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                        break;
					// Association ids this class does not know go to the custom hook rather than
					// being dropped.
					default:					
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Shared delete SubObject notification processing.
        /// </summary>
        /// <param name="nDeleteSubObjectOid"></param>
        /// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Each collection is asked in turn whether it held the deleted sub-object; the first
            // that handles it ends the search, so at most one collection removes it.
            if (_fieldStationSetups.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
        
            // Reached only when no collection claimed the OID; the custom hook decides the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Shared update notification processing.
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // A single notification can carry packets for several properties; each packet is
            // applied on its own.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is passed to the update helpers along with the new value.
                int version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
               case PropertyId.Setup_LineRef :
                  // A line reference change updates both the cached Line and the coupler from the
                  // new OID, passed in the packet as a boxed long.
                  SetVersionAndUpdateReference<ProxyBiz::Line>(PropertyId.Setup_LineRef,  version, ref _fieldLine, _fieldLineId, (long) packet.NewValue);
                    break;
               case PropertyId.Setup_FixAllNozzles :
                  // The helper writes straight into the backing field by reference; the setter is
                  // bypassed, so no server call is made and no rollback entry is recorded.
                  SetVersionAndUpdate<bool>(PropertyId.Setup_FixAllNozzles,  version, ref _fieldFixAllNozzles, (bool) packet.NewValue);
                    break;
               case PropertyId.Setup_WhisperPCBBarcodes :
                  SetVersionAndUpdate<bool>(PropertyId.Setup_WhisperPCBBarcodes,  version, ref _fieldWhisperPCBBarcodes, (bool) packet.NewValue);
                    break;
               case PropertyId.Setup_WhisperDownTheLineModeBarcodes :
                  SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes>(PropertyId.Setup_WhisperDownTheLineModeBarcodes,  version, ref _fieldWhisperDownTheLineModeBarcodes, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes) packet.NewValue);
                    break;
               case PropertyId.Setup_ExternalVirtualInkspotHandling :
                  SetVersionAndUpdate<bool>(PropertyId.Setup_ExternalVirtualInkspotHandling,  version, ref _fieldExternalVirtualInkspotHandling, (bool) packet.NewValue);
                    break;
               case PropertyId.Setup_ReuseConcept :
                  SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept>(PropertyId.Setup_ReuseConcept,  version, ref _fieldReuseConcept, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept) packet.NewValue);
                    break;
               case PropertyId.Setup_NozzleInspectionSensitivity :
                  SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass>(PropertyId.Setup_NozzleInspectionSensitivity,  version, ref _fieldNozzleInspectionSensitivity, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass) packet.NewValue);
                    break;
               case PropertyId.Setup_WhisperDownTheLineMode :
                  SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode>(PropertyId.Setup_WhisperDownTheLineMode,  version, ref _fieldWhisperDownTheLineMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode) packet.NewValue);
                    break;
                    default:
                    // Property ids without a case here go to the custom hook.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }

        #region IObject Implementation
        /// <summary>
        /// Searches for the object reference with the given OID.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Obsolete int overload; widening int to long is lossless, so both overloads return
            // the same object.
            return FindObject((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( long nOid)
        {
                        
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            // The start message is built only with debug logging on; the result message in finally
            // is logged either way.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.FindObject(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
            finally
            {
                // Runs even when the search throws, in which case foundObject is still null and
                // "did not find Object" is logged before the exception goes on.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }

            return foundObject;
        }


        /// <summary>
        /// Searches for the object reference with the given OID in this or child objects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( long nOid)
        {
			using( var metaLogger = new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
                        
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

					if (Logger.IsDebugEnabled)
					{
						Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
					}

					try
					{
						// Searches this object, the line and all collections through
						// InternalFindObjectDeep; the wrapper adds only logging and a context
						// scope.
						foundObject = InternalFindObjectDeep(nOid);
					}
					catch (Exception e)
					{
						Logger.DoLog("Setup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);

						throw;
					}
					finally
					{
						if (foundObject != null)
						{
							Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
						}
						else
						{
							Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
						}
					}

					return foundObject;
			} // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Builds a dictionary of all child objects with OIDs
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
			using( var metaLogger = new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
                    
					// Checked before any logging so a null dictionary fails fast with the
					// parameter name.
					if (dictServerObjects == null)
					{
						throw new ArgumentNullException("dictServerObjects");
					}

					if (Logger.IsDebugEnabled)
					{
						Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
					}

					try
					{
						// The caller's dictionary is filled in place: server object mapped to its
						// depth in the hierarchy.
						InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					catch (Exception e)
					{
						Logger.DoLog("Setup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);

						throw;
					}
					finally
					{
						// The finally block logs the dictionary count even after a failure, so the
						// count may include objects added before the exception.
						Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
					}
			} // Log4NetRuntimeContextScope
        }

        /// <summary>
        /// Adds all child objects with no OID to the list.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected before the search; otherwise matching sub-objects are appended to
            // the caller's list.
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
                Logger.DoLog("Setup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// Try to find an object that is a server object with a given OID
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                // Prefers OID comparison through the line coupler, so a match on the line does not
                // need the line already loaded.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            return foundObject;    
        }

        /// <summary>
        /// Is an object with a given OID referenced in a composition hierarchy by this object or its children?
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
			using( var metaLogger = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
	                
					bool result = false;
					if (Logger.IsDebugEnabled)
					{
						Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
					}
						
					try
					{
						// Result stays false if the search throws; the finally block logs that
						// value before the exception goes on.
						result = InternalIsReferencedInHierarchy(nOid);
					}
					catch (Exception e)
					{
						Logger.DoLog("Setup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);

						throw;
					}
					finally
					{
						Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
					}

					return result;
			} // Log4NetRuntimeContextScope
        }
        #endregion

        #region IObject Publics

        #region IUndo Implementation

        /// <summary>
        /// Executes the undo operation for this instance.
        /// </summary>
        /// <param name="operation">The undo operation.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            
            // Only the first property in the operation is used; any further entries are ignored
            // here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object originalValue = undoProperty.Value;

            switch (propertyId)
            {
                case (PropertyId.Setup_FixAllNozzles):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldFixAllNozzles.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    // The current value is kept before being overwritten, then written back into
                    // the undo record at the end, so a second Undo on the same record swaps the
                    // values again. Example: field true, record false gives field false, record
                    // true.
                    object preFixAllNozzles = this._fieldFixAllNozzles;
                    // Unboxing to bool throws InvalidCastException if the record holds a different
                    // type.
                    this._fieldFixAllNozzles = (bool) originalValue;
                    originalValue = preFixAllNozzles;

                    
                    break;
                case (PropertyId.Setup_WhisperPCBBarcodes):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldWhisperPCBBarcodes.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preWhisperPCBBarcodes = this._fieldWhisperPCBBarcodes;
                    this._fieldWhisperPCBBarcodes = (bool) originalValue;
                    originalValue = preWhisperPCBBarcodes;

                    
                    break;
                case (PropertyId.Setup_WhisperDownTheLineModeBarcodes):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldWhisperDownTheLineModeBarcodes.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preWhisperDownTheLineModeBarcodes = this._fieldWhisperDownTheLineModeBarcodes;
                    // The recorded value must be this enum type (or its underlying type) for the
                    // unboxing cast to succeed.
                    this._fieldWhisperDownTheLineModeBarcodes = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes) originalValue;
                    originalValue = preWhisperDownTheLineModeBarcodes;

                    
                    break;
                case (PropertyId.Setup_ExternalVirtualInkspotHandling):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldExternalVirtualInkspotHandling.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preExternalVirtualInkspotHandling = this._fieldExternalVirtualInkspotHandling;
                    this._fieldExternalVirtualInkspotHandling = (bool) originalValue;
                    originalValue = preExternalVirtualInkspotHandling;

                    
                    break;
                case (PropertyId.Setup_ReuseConcept):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldReuseConcept.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preReuseConcept = this._fieldReuseConcept;
                    this._fieldReuseConcept = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept) originalValue;
                    originalValue = preReuseConcept;

                    
                    break;
                case (PropertyId.Setup_NozzleInspectionSensitivity):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldNozzleInspectionSensitivity.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preNozzleInspectionSensitivity = this._fieldNozzleInspectionSensitivity;
                    this._fieldNozzleInspectionSensitivity = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleInspectionSensitivityClass) originalValue;
                    originalValue = preNozzleInspectionSensitivity;

                    
                    break;
                case (PropertyId.Setup_WhisperDownTheLineMode):
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldWhisperDownTheLineMode.ToString() + "] Orig Value = [" + (originalValue!=null? originalValue.ToString(): null) + "].", "Undo");
 
                    object preWhisperDownTheLineMode = this._fieldWhisperDownTheLineMode;
                    this._fieldWhisperDownTheLineMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode) originalValue;
                    originalValue = preWhisperDownTheLineMode;

                    
                    break;
                default:
                    // Property ids not handled here are passed to the custom hook, whose return
                    // value becomes the new record value.
                    originalValue = OnCustomUndo(propertyId,originalValue);
                    break;
            }
            // Writes back the value that was displaced, which turns the undo record into its own
            // reverse.
            undoProperty.Value = originalValue;
        }
        #endregion

		/// <summary>
		/// This method is here because of how the base class's FindObject method works.
		/// It also provides a workaround for returning objects for attribute-based associations.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( long nOid)
        {
            try
            {
                // Shallow search: this object by OID first, then its direct sub-objects.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Anything that is not this object is left to InternalFindSubObject; linked server
                // objects are only searched by the deep variant.
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// This method is here because of how the base class's FindObjectDeep method works.
        /// It also provides a workaround for returning objects for attribute-based associations.
        /// </summary>
		/// <param name="nOid"></param>        
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( long nOid)
        {
            
            try
            {               
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // The deep search resolves the line itself, so a search can build and cache the
                // Line proxy as a side effect.
                if (this._fieldLine == null && this._fieldLineId.IsLoaded)
                {
                    this._fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Line>(this.SessionInstance, this._fieldLineId);
                }
                if (this._fieldLine != null)
                {
                    if (this._fieldLine.OID_Long == nOid)
                    {
                        return this._fieldLine;
                    }
                    // The search descends into the line's own hierarchy; the first hit there ends
                    // the search before the collections are checked.
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Each collection is matched first by its own OID and then searched inside; order
                // is station setups, comments, external links, then the custom hook.
                if (_fieldStationSetups != null)
                {
                    if (_fieldStationSetups.OID_Long == nOid)
                    {
                        return _fieldStationSetups;
                    }

                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStationSetups).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Reached only when nothing above matched; the hook may return null, which then
                // becomes the result.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// This method is here because of how the base class's FindServerObject method works.
        /// It also provides a workaround for returning objects for attribute-based associations.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                // The line is matched on the coupler OID, so the Line proxy is built only when it
                // is the object being sought.
                if (this._fieldLineId.IsLoaded && this._fieldLineId.OID == nServerObjectId)
                {
                    if (this._fieldLine == null)
                    {
                        this._fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, this._fieldLineId);
                    }
                    // Logs the object type of the line found; by this point _fieldLine has been
                    // built if it was null.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldLine.ObjectType);
                    return this._fieldLine;
                }

                // Collections are searched in the same order as in the deep search, without
                // checking the collections' own OIDs.
                if (_fieldStationSetups != null)
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStationSetups).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldComments != null)
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Falls back to the custom hook, which may return null.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }
        
        /// <summary>
        /// The workhouse of GetChildServerObjects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Raises the level before anything is recorded, so direct children of a setup
                // called with level 0 are stored at 1, and the same raised value is passed down.
                nHierarchyLevel++;

                // When bOnlyIncludeLoaded is true an unresolved line is left alone; otherwise the
                // enumeration builds and caches it.
                if (!bOnlyIncludeLoaded && this._fieldLine == null && this._fieldLineId.IsLoaded)
                {
                    this._fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, this._fieldLineId);
                }
                // The line counts only when it is a server object; the recursion into its children
                // runs under the same condition.
                if (this._fieldLine != null && this._fieldLine.IsServerObject)
                {
                    // A server object already recorded keeps the level it was first given, so
                    // shared objects are not added twice.
                    if (!dictServerObjects.ContainsKey(this._fieldLine))
                    {
                        dictServerObjects.Add(this._fieldLine, nHierarchyLevel);
                    }

                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource-object collections are skipped and contribute nothing to the
                // enumeration.
                if (this._fieldStationSetups != null && !_fieldStationSetups.IsResourceObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStationSetups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The custom hook runs last with the same level and dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// The workhouse of GetChildSubObjects
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Collections that are resource objects or named objects are skipped, so only
                // plain sub-objects are collected.
                if (this._fieldStationSetups != null && !_fieldStationSetups.IsResourceObject && !_fieldStationSetups.IsNamedObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStationSetups).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                // The custom hook runs last and may add more sub-objects to the same list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// The workhouse of IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Only a line already held in _fieldLine is checked; unlike the search methods,
                // this does not resolve the line from the coupler.
                if (this._fieldLine != null)
                {
                    if (this._fieldLine.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Collections are checked by their own OID and then inside, in the same order as
                // the deep search.
                if (_fieldStationSetups != null)
                {
                    if (_fieldStationSetups.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStationSetups).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // When nothing matched, the answer comes from the custom hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Setup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        #endregion

    } // class Setup : ISetup
} // namespace
