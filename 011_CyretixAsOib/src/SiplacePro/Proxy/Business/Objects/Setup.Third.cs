using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	//@cmember Setup class "Third" partial class description
	public sealed partial class Setup {
		#region Public methods
		/// <summary>
		/// This method is called when integrating standalone bestboards in a line environment.
		/// </summary>
		public int GetLocationNumberForStation( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine pStationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation pStationLocation, int lTrackNumber ) {
			int attemptToProceed;
			// The outer try logs and rethrows anything the inner catches do not handle, such as
			// server faults that are not communication errors.
			try {
				// A null argument is sent to the server as a null OID; it is not rejected here.
				System.Nullable<int> stationInLineOid = ( pStationInLine != null ? ( System.Nullable<int> ) pStationInLine.OID : null );
				System.Nullable<int> stationLocationOid = ( pStationLocation != null ? ( System.Nullable<int> ) pStationLocation.OID : null );
				int pTrackNumber = lTrackNumber;
				int proxyReturn = 0;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								proxyReturn = GetChannel().GetLocationNumberForStation( OID, stationInLineOid, stationLocationOid, pTrackNumber );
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
					} //while ( retry )
					transaction.Commit();
				} //using
				// 0 is returned if the loop ends without a successful call.
				return proxyReturn;
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.GetLocationNumberForStation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// A server-side action only: the local copy is not reloaded here.
		/// </summary>
		public void DeleteUnusedChildTables() {
			int attemptToProceed;
			try {
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								GetChannel().DeleteUnusedChildTables( OID );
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
					} //while ( retry )
					transaction.Commit();
				} //using
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.DeleteUnusedChildTables(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		public string GetAbbreviatedLocationString( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup stationSetup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location location ) {
			int attemptToProceed;
			try {
				// A null argument is sent as a null OID.
				System.Nullable<int> stationSetupOid = ( stationSetup != null ? ( System.Nullable<int> ) stationSetup.OID : null );
				System.Nullable<int> locationOid = ( location != null ? ( System.Nullable<int> ) location.OID : null );
				string proxyReturn = null;
				string result = null;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								result = GetChannel().GetAbbreviatedLocationString( OID, stationSetupOid, locationOid );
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
					} //while ( retry )
					// The result is copied out before Commit, so a Commit failure reaches the
					// caller as an exception and not as a value.
					proxyReturn = result;
					transaction.Commit();
				} //using
				return proxyReturn;
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.GetAbbreviatedLocationString(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Sets option fixed for all tracks and all available magazine feeders in all tables
		/// </summary>
		public void SetAllFixed( bool bSetFeedersFixed, bool bSetComponentsFixed ) {
			// The server changes and commits first. The local copy is refreshed only after the
			// using block exits normally.
			try {
				bool pSetFeedersFixed = bSetFeedersFixed;
				bool pSetComponentsFixed = bSetComponentsFixed;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								GetChannel().SetAllFixed( OID, pSetFeedersFixed, pSetComponentsFixed );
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
					} //while ( retry )
					transaction.Commit();
				} //using
				// Skipped when anything above throws, so a failed call does not reload the local
				// copy.
				OnSetAllFixedBusinessRuleCheck( bSetFeedersFixed, bSetComponentsFixed );
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.SetAllFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Sets option unfixed for all tracks and all available magazine feeders in all tables
		/// </summary>
		public void SetAllUnFixed( bool bSetFeedersUnFixed, bool bSetComponentsUnFixed ) {
			try {
				bool pSetFeedersUnFixed = bSetFeedersUnFixed;
				bool pSetComponentsUnFixed = bSetComponentsUnFixed;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								GetChannel().SetAllUnFixed( OID, pSetFeedersUnFixed, pSetComponentsUnFixed );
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
					} //while ( retry )
					transaction.Commit();
				} //using
				// Runs only after the scope has committed, as in SetAllFixed.
				OnSetAllUnFixedBusinessRuleCheck( bSetFeedersUnFixed, bSetComponentsUnFixed );
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.SetAllUnFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// (obsolete information)This method getTable FromFeeder belongs to siplace connect interface. In the B@O situation a station is never associated to feeders. (prerequisite to respond correctly is that this station has an attached table with a location). 
		/// </summary>
		public bool GetTableFromFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table ppTable ) {
			int attemptToProceed;
			try {
				// pFeeder must be a non-null ObjectBase. Otherwise this line throws before any
				// server call.
				int pFeederOid = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase ) pFeeder ).OID;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table c2 = null;
				// Assigned up front so the out parameter is set on every path.
				ppTable = null;
				bool proxyReturn = false;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								proxyReturn = GetChannel().GetTableFromFeeder( OID, pFeederOid, out c2 );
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
					} //while ( retry )
					// The table proxy is built from the returned contract inside the scope, before
					// Commit.
					ppTable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>( SessionInstance, c2 );
					transaction.Commit();
				} //using
				return proxyReturn;
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.GetTableFromFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Assigns or removes assigned line.
		/// </summary>
		public bool AssignLine( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine ) {
			int attemptToProceed;
			try {
				// A null line is sent as a null OID, which is how the assignment is removed.
				System.Nullable<int> lineOid = ( pLine != null ? ( System.Nullable<int> ) pLine.OID : null );
				bool proxyReturn = false;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								proxyReturn = GetChannel().AssignLine( OID, lineOid );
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
					} //while ( retry )
					transaction.Commit();
				} //using
				// Runs after Commit and can replace the server's return value.
				proxyReturn = OnAssignLineBusinessRuleCheck( proxyReturn, pLine );
				return proxyReturn;
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.AssignLine(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}

		public void SynchronizeMTCMultipleTraysPerLevel( bool bActive ) {
			int attemptToProceed;
			try {
				bool pActive = bActive;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy method
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Issue Action on Server
								GetChannel().SynchronizeMTCMultipleTraysPerLevel( OID, pActive );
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
					} //while ( retry )
					transaction.Commit();
				} //using
				// Runs only after Commit; it reloads the local copy.
				OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck( bActive );
			}
			catch ( System.Exception e ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup.SynchronizeMTCMultipleTraysPerLevel(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion Public methods
	}
}
