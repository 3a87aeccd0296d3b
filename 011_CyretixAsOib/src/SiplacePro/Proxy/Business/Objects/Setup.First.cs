/*
 * Adds lookups over StationSetups, which maps each StationInLine key to its StationSetup, and over
 * each StationSetup's StationLocations, to find stations, setups, locations and feeders by object,
 * OID or name. It also holds AllowRandomSetupForAllTables, which reads and writes the service on
 * every access through the same retry loop used by the other service calls. Finally it holds the
 * business-rule hooks that AssignLine, SetAllFixed, SetAllUnFixed and
 * SynchronizeMTCMultipleTraysPerLevel call after their transaction commits; each hook calls
 * BusinessRuleReload, so this proxy is refreshed after the change on the service side.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	//@cmember Setup class "First" partial class description
	public sealed partial class Setup {
		/// <summary>
		/// Defines the Setup-object as a named object
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase {
			// Returns this same instance typed as its NamedObjectBase base class, so no new object
			// is made.
			get {
				return this;
			}
		}

		/// <summary>
		/// Builds a new array on every call, with one entry per StationInLine key in the
		/// dictionary's enumeration order. An empty StationSetups gives an empty array, and
		/// changing the array does not change the setup.
		/// </summary>
		public Station[] StationList {
			get {
				System.Collections.Generic.List<Station> stationList = new System.Collections.Generic.List<Station>();
				foreach ( StationInLine stationInLine in StationSetups.Keys ) {
					stationList.Add( stationInLine.Station );
				}
				return stationList.ToArray();
			}
		}

		/// <summary>
		/// Builds a new dictionary on every call. Its key joins a (StationSetup, StationLocation)
		/// pair with the track-area key from that location's table, and its value is the feeder on
		/// that track area. Locations with no table or no track areas are skipped, and so are track
		/// areas that are not loaded or have no feeder. Example: one station setup with location A,
		/// whose table has track area 1 (loaded, feeder F) and track area 2 (not loaded), yields
		/// the single entry ((setup, A), 1) → F.
		/// </summary>
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<StationSetup, StationLocation>, System.Int32>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder> FeederList {
			get {
				System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<StationSetup, StationLocation>, System.Int32>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder> feederList = new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<StationSetup, StationLocation>, System.Int32>, Interfaces.IFeeder>();
				foreach ( StationSetup stationSetup in StationSetups.Values ) {
					foreach ( StationLocation stationLocation in stationSetup.StationLocations.Values ) {
						System.Collections.Generic.KeyValuePair<StationSetup, StationLocation> stationSetupAndLocation = new System.Collections.Generic.KeyValuePair<StationSetup, StationLocation>( stationSetup, stationLocation );
						if ( stationLocation.Table != null && stationLocation.Table.TrackAreas != null ) {
							foreach ( System.Collections.Generic.KeyValuePair<System.Int32, TrackArea> trackAreaOidandValue in stationLocation.Table.TrackAreas ) {
								TrackArea trackArea = trackAreaOidandValue.Value;
								if ( trackArea.Loaded && trackArea.Feeder != null ) {
									feederList.Add( new System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<StationSetup, StationLocation>, Int32>( stationSetupAndLocation, trackAreaOidandValue.Key ), trackArea.Feeder );
								}
							}
						}
					}
				}
				return feederList;
			}
		}

		/// <summary>
		/// Activates or deactivates the option random setup during online preparation for all capable tables.
		/// </summary>
		[Documentation( "Activates or deactivates the option random setup during online preparation for all capable tables." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TriState AllowRandomSetupForAllTables {
			// Nothing is cached, so every read is a round trip to the service. attemptToProceed
			// starts at 0 and the loop body never increments it; only ForceCheckAlive and
			// HandleCommunicationError advance it, through the ref argument. The loop therefore
			// ends by break on success, by a rethrown exception, or once those helpers bring the
			// counter up to MaxNumberOfRetryAttempts.
			get {
				int attemptToProceed;
				// Returned unchanged when the attempts run out, so a caller cannot tell exhausted
				// retries apart from a service answer of Undefined.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TriState proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TriState.Undefined;
				//AoC for retry for proxy property
				attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							//Get from Server
							proxyReturn = ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TriState ) GetChannel().get_AllowRandomSetupForAllTables_Int( OID );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException e ) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException e ) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( System.Exception e ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
			// Unlike the primitive setters, this setter has no unchanged-value check, no rollback
			// record and no local field. The value is sent in its int form and can be read back
			// only through the getter.
			set {
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					// Same retry loop as the getter, run inside a TransactionScope that is opened
					// on this session before the first attempt.
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_AllowRandomSetupForAllTables_Int( OID, ( int ) value );
								//send completed - set channel ok flag
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException e ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException e ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
						}
						catch ( System.Exception e ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					// Reached however the loop ended without an exception, including when the
					// attempts ran out before anything was sent. An exception leaves the using
					// block without Commit.
					transaction.Commit();
				}
			}
		}

		//@cmethod Put active "BusinessRule" custom logic code here ...
		private bool OnAssignLineBusinessRuleCheck( bool proxyReturn, Line pLine ) {
			// BusinessRuleReload runs first and the line is stored after it, so _fieldLine ends up
			// holding the passed line if the server accepted it; a null pLine clears it.
			BusinessRuleReload();
			// When the service reports failure, _fieldLine keeps whatever BusinessRuleReload left
			// in it, and the service result goes back to AssignLine unchanged.
			if ( proxyReturn )
				_fieldLine = pLine;
			return proxyReturn;
		}

		//@cmethod "BusinessRule" custom logic code block
		private void OnSetAllFixedBusinessRuleCheck( bool bSetFeedersFixed, bool bSetComponentsFixed ) {
			// Both flags are ignored; the hook only reloads this proxy, and it runs after
			// SetAllFixed's transaction has committed.
			BusinessRuleReload();
		}

		//@cmethod Put your "BusinessRule" custom logic code here. For more information, consider the section Configure Business Rules of the SPI Proxy User Manual and the Code Structure of SPI Proxy Reference Manual.
		private void OnSetAllUnFixedBusinessRuleCheck( bool bSetFeedersUnFixed, bool bSetComponentsUnFixed ) {
			// As in the SetAllFixed hook, the flags are ignored and only the reload runs.
			BusinessRuleReload();
		}

		/// <summary>
		/// Scans StationSetups in order and returns the value of the first entry whose key's
		/// Station equals the given station. It returns null when station is null or nothing
		/// matches. Equals is called on each key's Station, so every key must hold a non-null
		/// Station.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup GetStationSetup( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station station ) {
			if ( station != null ) {
				foreach ( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup> pair in this.StationSetups ) {
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine stationInLine = pair.Key;
					if ( stationInLine.Station.Equals( station ) ) {
						return pair.Value;
					}
				}
			}
			else {
			}
			return null;
		}

		/// <summary>
		/// Finds the station's StationSetup with the scan above, then indexes that setup's
		/// StationLocations by location. It returns null when either argument is null or when the
		/// station has no StationSetup here.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation GetStationLocation( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location location, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station station ) {
			if ( location != null && station != null ) {
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup stationSetup = this.GetStationSetup( station );
				if ( stationSetup != null ) {
					return stationSetup.StationLocations[location];
				}
			}
			return null;
		}

		/// <summary>
		/// Skips the station scan and does not check that stationSetup belongs to this setup; any
		/// StationSetup passed in is indexed directly.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation GetStationLocation( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location location, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup stationSetup ) {
			if ( stationSetup != null && location != null ) {
				return stationSetup.StationLocations[location];
			}
			return null;
		}

		/// <summary>
		/// Reverse lookup: returns the first StationSetup whose StationLocations holds this exact
		/// location as a value, or null if none does.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup GetStationSetup( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation stationLocation ) {
			if ( stationLocation != null ) {
				foreach ( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine, StationSetup> stationSetupPair in this.StationSetups ) {
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup stationSetup = stationSetupPair.Value;
					if ( stationSetup.StationLocations.ContainsValue( stationLocation ) ) {
						return stationSetup;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Tables are matched by OID, not by reference, so a different proxy instance for the same
		/// table still matches. The Station returned is the one held by the StationLocation, not
		/// the one on the StationInLine key.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station GetStationFromTable( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table table ) {
			if ( table != null ) {
				foreach ( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup> stationSetupPair in this.StationSetups ) {
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup stationSetup = stationSetupPair.Value;
					foreach ( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation> stationLocationPair in stationSetup.StationLocations ) {
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation stationLocation = stationLocationPair.Value;
						if ( stationLocation.Table != null && stationLocation.Table.OID == table.OID ) {
							return stationLocation.Station;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Names are compared with ==, which is ordinal and case-sensitive; a null name matches
		/// only stations whose Name is null.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station GetStation( string strStationName ) {
			foreach ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine stationInLine in StationSetups.Keys ) {
				if ( strStationName == stationInLine.Station.Name ) {
					return stationInLine.Station;
				}
			}
			return null;
		}

		//@cmethod Put active "BusinessRule" custom logic code here ...
		private void OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck( bool bActive ) {
			// bActive is ignored; only the reload runs.
			BusinessRuleReload();
		}
	}
}
