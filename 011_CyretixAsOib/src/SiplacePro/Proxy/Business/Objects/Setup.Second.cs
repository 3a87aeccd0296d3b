/*
 * Declares the public properties of Setup. The primitive and enum properties return a cached
 * field, which LoadData fills and which ProcessUpdateNotification and IUndo.Undo keep current.
 * Their setters skip unchanged values, send the new value to the service inside a TransactionScope
 * with a retry loop, record the old value with RollbackManager and only then overwrite the field.
 * Line is resolved lazily from its coupler, the three collections are the proxies LoadData built,
 * and the read-only accessors call the service on every access with no caching.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	//@cmember Setup class "Second" partial class description
	public sealed partial class Setup {
		#region Public properties.

		/// <summary>
		/// Use this type of link to maintain a live connection to a Line object.
		/// </summary>
		[Documentation( "Use this type of link to maintain a live connection to a Line object." )]
		[System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
		[SPIEditor( "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework" )]
		[System.ComponentModel.DefaultValue( ( string ) null )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line Line {
			// Returns the cached Line proxy if there is one; otherwise it tries to resolve it from
			// the coupler _fieldLineId. The result is null when the coupler is not loaded. There
			// is no setter; the line changes through AssignLine.
			get {
				if ( _fieldLine != null ) {
					return _fieldLine;
				}
				// LoadData sets the coupler from the service data and sets _fieldLine to null. The
				// first access after each load therefore resolves the proxy again through
				// GetOrCreateServerFromCoupler and caches it here.
				if ( _fieldLineId.IsLoaded ) {
					_fieldLine = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>( SessionInstance, _fieldLineId );
				}
				return _fieldLine;
			}
		}

		/// <summary>
		/// Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line.
		/// </summary>
		[Documentation( "Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line." )]
		[System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "StationInLine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ReferenceNonServerObject )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "StationSetup", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup> StationSetups {
			// Returns the proxy that LoadData created, and is null until LoadData first runs. For
			// non-resource setups its handlers reject every add, remove and clear, so entries
			// change only through LoadData.
			get => _fieldStationSetups;
		}

		/// <summary>
		/// If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		[Documentation( "If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False" )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public bool FixAllNozzles {
			// Returns the local copy without contacting the service. It is only as fresh as the
			// last LoadData, update notification or undo.
			get {
				return this._fieldFixAllNozzles;
			}
			set {
				// An unchanged value returns here, so no transaction is opened, nothing is sent
				// and no rollback entry is recorded. Example: setting false while the field is
				// already false does nothing.
				if ( _fieldFixAllNozzles.Equals( value ) )
					return;
				// The whole send runs inside one TransactionScope on this session, opened before
				// the first attempt and committed after the loop.
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					// attemptToProceed starts at 0 and the loop body never increments it; only
					// ForceCheckAlive and HandleCommunicationError advance it, through the ref
					// argument. The loop ends by break after a successful send, by a rethrown
					// exception, or when those helpers bring the counter up to
					// MaxNumberOfRetryAttempts.
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_FixAllNozzles( OID, value );
								// Runs only after the service call has returned, so a failed send
								// leaves both the field and the rollback log untouched. It must
								// come before the assignment below, because it records the field's
								// current value as the one to restore; swapping the two lines
								// would record the new value instead.
								RollbackManager.Set( _fieldFixAllNozzles, PropertyId.Setup_FixAllNozzles, this );
								// The local copy changes only after the service has accepted the
								// value and the old value has been recorded.
								this._fieldFixAllNozzles = value;
								//send completed - set channel ok flag
								SessionInstance.IsServiceAlive = true;
								// The loop is left with break rather than return, so
								// transaction.Commit still runs after it.
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException e ) {
							// Communication and socket failures do not leave the loop. The helper
							// gets the counter by ref and decides, by advancing it, whether
							// another pass happens. The field stays unchanged on these paths.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException e ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
						}
						catch ( System.Exception e ) {
							// Any other exception is logged and rethrown at once, with no further
							// attempts, and leaves the using block without Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool FixAllNozzles: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					// Reached however the loop ended without an exception, including when the
					// attempts ran out before the value was sent; in that case the field still
					// holds its old value.
					transaction.Commit();
				} //using
			}
		}

		/// <summary>
		/// Returns the Comments collection
		/// </summary>
		[Documentation( "Returns the Comments collection" )]
		[System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments {
			// The dictionary proxy built by LoadData. For non-resource setups its add, remove and
			// clear handlers send each change to the service as a separate call.
			get => _fieldComments;
		}

		/// <summary>
		/// Enables and disables the whispering of pcb barcodes at the line.
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		[Documentation( "Enables and disables the whispering of pcb barcodes at the line." )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public bool WhisperPCBBarcodes {
			// Cached local value, kept current in the same way as FixAllNozzles.
			get {
				return this._fieldWhisperPCBBarcodes;
			}
			set {
				// Same unchanged-value shortcut as FixAllNozzles: no transaction, no service call
				// and no rollback entry.
				if ( _fieldWhisperPCBBarcodes.Equals( value ) )
					return;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_WhisperPCBBarcodes( OID, value );
								// The old value is recorded only after the service has accepted
								// the new one, and before the field is overwritten.
								RollbackManager.Set( _fieldWhisperPCBBarcodes, PropertyId.Setup_WhisperPCBBarcodes, this );
								this._fieldWhisperPCBBarcodes = value;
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
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool WhisperPCBBarcodes: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					// Commits after the loop, even when the attempts ran out without a send.
					transaction.Commit();
				} //using
			}
		}

		/// <summary>
		/// Determines the mode of whispering barcodes.
		/// </summary>
		[System.ComponentModel.DefaultValue( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes.Disabled )]
		[Documentation( "Determines the mode of whispering barcodes." )]
		[Model( true )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes {
			// Cached enum value. LoadData delivers it as an int and casts it without a range
			// check, so an int the enum does not name is still stored.
			get {
				return this._fieldWhisperDownTheLineModeBarcodes;
			}
			set {
				// Enum Equals compares the underlying values, so setting the current mode again
				// does nothing.
				if ( _fieldWhisperDownTheLineModeBarcodes.Equals( value ) )
					return;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_WhisperDownTheLineModeBarcodes_Int( OID, ( int ) value );
								// The service got the mode cast to int, while the rollback log
								// records the enum value itself, which IUndo.Undo later casts
								// back.
								RollbackManager.Set( _fieldWhisperDownTheLineModeBarcodes, PropertyId.Setup_WhisperDownTheLineModeBarcodes, this );
								this._fieldWhisperDownTheLineModeBarcodes = value;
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
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					transaction.Commit();
				} //using
			}
		}

		/// <summary>
		/// Enables the control of panel production by an external system.
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		[Documentation( "Enables the control of panel production by an external system." )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public bool ExternalVirtualInkspotHandling {
			// Cached local value, kept current in the same way as FixAllNozzles.
			get {
				return this._fieldExternalVirtualInkspotHandling;
			}
			set {
				// An unchanged value returns here: nothing is sent and nothing is recorded.
				if ( _fieldExternalVirtualInkspotHandling.Equals( value ) )
					return;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_ExternalVirtualInkspotHandling( OID, value );
								// Same order as the other setters: service call, then the rollback
								// record of the old value, then the field.
								RollbackManager.Set( _fieldExternalVirtualInkspotHandling, PropertyId.Setup_ExternalVirtualInkspotHandling, this );
								this._fieldExternalVirtualInkspotHandling = value;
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
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool ExternalVirtualInkspotHandling: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					transaction.Commit();
				} //using
			}
		}

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation( "Collection which contains references to external documents." )]
		[System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
		[Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks {
			// The list proxy built by LoadData. Its handlers send add, remove, clear, swap and
			// move to the service, and on reload LoadData reuses existing ExternalLink proxies by
			// position.
			get => _fieldExternalLinks;
		}

		/// <summary>
		/// Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used).
		/// </summary>
		[System.ComponentModel.DefaultValue( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept.Undefined )]
		[Documentation( "Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used)." )]
		[Model( true )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SetupReuseConcept ReuseConcept {
			// Cached enum value, delivered by LoadData as an int and cast without a range check.
			get {
				return this._fieldReuseConcept;
			}
			set {
				// Setting the current concept again returns before any service call.
				if ( _fieldReuseConcept.Equals( value ) )
					return;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_ReuseConcept_Int( OID, ( int ) value );
								// The int form went to the service; the old enum value goes to the
								// rollback log before the field is replaced.
								RollbackManager.Set( _fieldReuseConcept, PropertyId.Setup_ReuseConcept, this );
								this._fieldReuseConcept = value;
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
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:ProxyBizTypes.SetupReuseConcept ReuseConcept: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					transaction.Commit();
				} //using
			}
		}
		#endregion Public properties

		#region Read only accessors

		/// <summary>
		/// Returns a static string Array of the Station Names in this Setup
		/// </summary>
		[Documentation( "Returns a static string Array of the Station Names in this Setup" )]
		[Model( false )]
		public System.Collections.ArrayList StationNameList {
			// Not cached: each access asks the service for a new ArrayList, so every read is a
			// round trip. No transaction is opened because nothing is written.
			get {
				int attemptToProceed;
				// Stays null when the attempts run out without a successful call, so callers must
				// handle a null list.
				System.Collections.ArrayList proxyReturn = null;
				//AoC for retry for proxy property
				attemptToProceed = 0;
				// Same counter rule as the setters: only the helper calls advance
				// attemptToProceed, and the loop stops at MaxNumberOfRetryAttempts.
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							//Get from Server
							proxyReturn = GetChannel().get_StationNameList( OID );
							// A successful read marks the session alive, so later calls skip the
							// connection check and call the service directly.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException e ) {
						// The getter does not rethrow connection failures itself; whether another
						// attempt follows is up to the helper.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException e ) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( System.Exception e ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:System.Collections.ArrayList StationNameList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// Returns a static string Array of the Location Names in this Setup
		/// </summary>
		[Documentation( "Returns a static string Array of the Location Names in this Setup" )]
		[Model( false )]
		public System.Collections.ArrayList LocationNameList {
			// Same read-only pattern as StationNameList: one service call per access, no cache and
			// no transaction.
			get {
				int attemptToProceed;
				// Null when no attempt succeeded.
				System.Collections.ArrayList proxyReturn = null;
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
							proxyReturn = GetChannel().get_LocationNameList( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:System.Collections.ArrayList LocationNameList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		///  Setup is WDTL capable. No proxy access to WDTL as long as it is experimental.
		/// </summary>
		[Model( false )]
		public bool IsWDTLCapable {
			// A flag computed by the service and read on every access; this class does not store
			// it.
			get {
				int attemptToProceed;
				// false is returned both when the service answers false and when the attempts run
				// out, so the two cases cannot be told apart.
				bool proxyReturn = false;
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
							proxyReturn = GetChannel().get_IsWDTLCapable( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool IsWDTLCapable: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// A read-only flag computed by the service on each access, using the same retry loop and
		/// no cache.
		/// </summary>
		[Model( false )]
		public bool IsMixed705 {
			// As with IsWDTLCapable, false also covers exhausted attempts.
			get {
				int attemptToProceed;
				bool proxyReturn = false;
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
							proxyReturn = GetChannel().get_IsMixed705( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool IsMixed705: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// A count read from the service on every access.
		/// </summary>
		[Model( false )]
		public int TotalAvailablePlacingAreas {
			get {
				int attemptToProceed;
				// 0 is returned both for a real count of zero and when no attempt succeeded.
				int proxyReturn = 0;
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
							proxyReturn = GetChannel().get_TotalAvailablePlacingAreas( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:int TotalAvailablePlacingAreas: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		///  Setup is capable of doing PCB Barcode WDTL.
		/// </summary>
		[Model( false )]
		public bool IsPCBBarcodeWDTLCapable {
			// Same pattern as IsWDTLCapable: one service call per access, and false when the
			// attempts run out.
			get {
				int attemptToProceed;
				bool proxyReturn = false;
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
							proxyReturn = GetChannel().get_IsPCBBarcodeWDTLCapable( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool IsPCBBarcodeWDTLCapable: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// A flag computed by the service and read on each access; false is also the result when
		/// the attempts run out.
		/// </summary>
		[Model( false )]
		public bool SupportsAlternativeComponents {
			get {
				int attemptToProceed;
				bool proxyReturn = false;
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
							proxyReturn = GetChannel().get_SupportsAlternativeComponents( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool SupportsAlternativeComponents: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// Asked of the service on every access; false is also the result when no attempt
		/// succeeded.
		/// </summary>
		[Model( false )]
		public bool DoesAnyStationSupportSPS {
			get {
				int attemptToProceed;
				bool proxyReturn = false;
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
							proxyReturn = GetChannel().get_DoesAnyStationSupportSPS( OID );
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
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:bool DoesAnyStationSupportSPS: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// Although it sits among the read-only accessors, this property has a setter that follows
		/// the same send, record, assign order as the other enum setters.
		/// </summary>
		[System.ComponentModel.DefaultValue( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode.Disabled )]
		[Documentation( "(line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line." )]
		[Model( true )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineMode WhisperDownTheLineMode {
			// Cached value, kept current by LoadData, update notifications and undo.
			get {
				return this._fieldWhisperDownTheLineMode;
			}
			set {
				// An unchanged mode returns before any transaction is opened.
				if ( _fieldWhisperDownTheLineMode.Equals( value ) )
					return;
				int attemptToProceed;
				//Create Transaction Scope for Downstream open, complete and committ
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					//AoC for retry for proxy property
					attemptToProceed = 0;
					while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							//validate service is alive (note !IsServiceAlive/IsInitializing implies ServiceFaulted = true if proxy has been opened before)
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								//Check connection and update attemptToProceed
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
							}
							else {
								//Send to Server
								GetChannel().set_WhisperDownTheLineMode_Int( OID, ( int ) value );
								// The int form went to the service; the old enum value is recorded
								// before the field changes, so IUndo.Undo can swap it back.
								RollbackManager.Set( _fieldWhisperDownTheLineMode, PropertyId.Setup_WhisperDownTheLineMode, this );
								this._fieldWhisperDownTheLineMode = value;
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
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Setup:ProxyBizTypes.WhisperDownTheLineMode WhisperDownTheLineMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					} //while ( retry )
					// Commits after the loop whether or not a send succeeded, unless an exception
					// left the block.
					transaction.Commit();
				} //using
			}
		}
		#endregion Read only accessors
	}
}
