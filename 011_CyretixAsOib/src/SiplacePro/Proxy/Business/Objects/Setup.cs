/*
 * Defines the Setup proxy class with its fields, its construction and its loading. Every public
 * constructor asks the service to create a new setup, either in the session's temporary folder for
 * setups or in a given folder, optionally with a name and user text, and then fills the proxy
 * through LoadData. The internal constructors instead load an existing setup by OID or by path, or
 * wrap data already received. LoadData is the one place where service data reaches the fields: it
 * copies the primitive values, resets the line cache, and builds or reconciles the StationSetups,
 * Comments and ExternalLinks proxies, attaching the change handlers. Reload and ReloadInitialize
 * fetch the data again and pass it through LoadData.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	/// <summary>
	/// Placement machine setup. Contains references to placement machine lines and also data required to run a placement machine. This includes references to tables and feeders.
	/// </summary>
	[Serializable]
	[SPIEditor( "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework" )]
	public sealed partial class Setup : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo {
		#region Members
		/// <summary>
		/// Cached Line proxy. It is set to null on every LoadData, so it is resolved again from
		/// _fieldLineId.
		/// </summary>
		private Line _fieldLine;
		/// <summary>
		/// StationSetup objects keyed by StationInLine references. The first LoadData creates this
		/// proxy and later loads reconcile it in place, so references to it held elsewhere stay
		/// valid.
		/// </summary>
		private DictionaryProxy<StationInLine, StationSetup> _fieldStationSetups;
		/// <summary>
		/// Comment texts by int key. Each entry also carries a record value from the Comments_CR
		/// data, which LoadData uses to detect changed entries.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// An ordered list: positions matter, because removals, swaps and moves are sent to the
		/// service by index.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// Holds the service reference to the line. It is readonly, so LoadData updates it in place
		/// through SetOID rather than replacing it.
		/// </summary>
		private readonly Coupler _fieldLineId = new Coupler();
		/// <summary>
		/// This default and the ones below hold only until LoadData copies in the values from the
		/// service.
		/// </summary>
		private bool _fieldFixAllNozzles = false;
		private bool _fieldWhisperPCBBarcodes = false;
		private WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcodes = WhisperDownTheLineModeBarcodes.Disabled;
		private bool _fieldExternalVirtualInkspotHandling = false;
		private SetupReuseConcept _fieldReuseConcept = SetupReuseConcept.Undefined;
		private WhisperDownTheLineMode _fieldWhisperDownTheLineMode = WhisperDownTheLineMode.Disabled;
		#endregion Members

		#region Construction
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete( @"This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyArch.Session session) if you are connecting to more than one adapter.", false )]
		public Setup() {
			// No session is passed here, so SessionInstance is whatever the base class provides.
			// The constructor creates a new setup in the session's temporary folder for setups;
			// the folder lookup, the creation call and LoadData all run inside one
			// TransactionScope that commits after the retry loop.
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				// The counter is advanced only by ForceCheckAlive and HandleCommunicationError. If
				// they use up MaxNumberOfRetryAttempts before a successful call, the constructor
				// still completes and commits, leaving an object on which LoadData never ran.
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							int nTempFolderOid;
							// The temporary folder is looked up inside the try on each attempt
							// that reaches this branch, so a communication error here is retried
							// like one from the creation call.
							nTempFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID;
							// The creation call returns the new setup's data, and LoadData gives
							// this proxy the OID from the service and registers it in the object
							// cache.
							LoadData( GetChannel().CreateFromFolder( nTempFolderOid ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						// Any other exception ends construction after logging, and the transaction
						// is left without Commit.
						Logger.DoLog( "Setup(): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete( @"This constructor only works when connecting to one SPI adapter. Please use SetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", false )]
		public Setup( Folder folder ) {
			// A null folder makes folder.OID throw NullReferenceException inside the try, where
			// the general catch logs and rethrows it.
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							// The new setup is created directly in the given folder instead of the
							// temporary one.
							LoadData( GetChannel().CreateFromFolder( folder.OID ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use Setup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete( @"This constructor only works when connecting to one SPI adapter. Please use Setup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false )]
		public Setup( string strName, string strUserText ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							int nTempFolderOid;
							nTempFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID;
							// Same creation as the parameterless form, but the name and user text
							// are passed to the service at creation time.
							LoadData( GetChannel().CreateFromFolderWithNameUserText( nTempFolderOid, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete( @"This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false )]
		public Setup( Folder folder, string strName, string strUserText ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							// Creates the setup in the given folder, with name and user text, in a
							// single service call.
							LoadData( GetChannel().CreateFromFolderWithNameUserText( folder.OID, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete( @"This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", false )]
		public Setup( Folder folder, string strName ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							// Only the name is sent; no user text is passed.
							LoadData( GetChannel().CreateFromFolderWithName( folder.OID, strName ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Same as the parameterless constructor, except that the session is passed to the base
		/// class, so SessionInstance is this session throughout.
		/// </summary>
		public Setup( Architecture.Objects.Session session )
			: base( session ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							int nTempFolderOid;
							nTempFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID;
							LoadData( GetChannel().CreateFromFolder( nTempFolderOid ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Creates the setup in the given folder on the session that is passed in.
		/// </summary>
		public Setup( Folder folder, Architecture.Objects.Session session )
			: base( session ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							LoadData( GetChannel().CreateFromFolder( folder.OID ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Creates the setup in the temporary folder, with name and user text, on the session that
		/// is passed in.
		/// </summary>
		public Setup( string strName, string strUserText, Architecture.Objects.Session session )
			: base( session ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							int nTempFolderOid;
							nTempFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Setup ).OID;
							LoadData( GetChannel().CreateFromFolderWithNameUserText( nTempFolderOid, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Creates the setup with folder, name and user text on the session that is passed in.
		/// </summary>
		public Setup( Folder folder, string strName, string strUserText, Architecture.Objects.Session session )
			: base( session ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							LoadData( GetChannel().CreateFromFolderWithNameUserText( folder.OID, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Creates the setup with folder and name on the session that is passed in; no user text is
		/// sent.
		/// </summary>
		public Setup( Folder folder, string strName, Architecture.Objects.Session session )
			: base( session ) {
			using ( TransactionScope transaction = new TransactionScope( SessionInstance ) ) {
				//AoC for retry for proxy class ctor change
				int attemptToProceed = 0;
				while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
					try {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
							//Check connection and update attemptToProceed
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
						}
						else {
							LoadData( GetChannel().CreateFromFolderWithName( folder.OID, strName ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( CommunicationException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( SocketException e ) {
						ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
					}
					catch ( Exception e ) {
						Logger.DoLog( "Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Loads an existing setup by OID. Unlike the public constructors, it opens no
		/// TransactionScope, because nothing is created.
		/// </summary>
		internal Setup( int nOid, Architecture.Objects.Session session )
			: base( session ) {
			Load( nOid );
		}

		/// <summary>
		/// Loads an existing setup by path, with the same retry loop as Load(int).
		/// </summary>
		internal Setup( string strPath, Architecture.Objects.Session session )
			: base( session ) {
			Load( strPath );
		}

		/// <summary>
		/// Wraps data already received from the service; no service call is made.
		/// </summary>
		internal Setup( Contracts.Data.Business.Objects.Setup data, Architecture.Objects.Session session )
			: base( session ) {
			LoadData( data );
		}

		internal Setup( Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Architecture.Objects.Session session )
			: base( session ) {
			// The cast throws InvalidCastException when data is any other kind of NamedObjectBase,
			// so callers must pass Setup data.
			LoadData( (Contracts.Data.Business.Objects.Setup)data );
		}

		/// <summary>
		/// Ends with return on success. If the helpers use up the attempts first, the method still
		/// returns normally, LoadData never runs and no collection proxies are built.
		/// </summary>
		private void Load( int nOid ) {
			//AoC for retry for proxy class ctor change
			int attemptToProceed = 0;
			while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						//Check connection and update attemptToProceed
						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
					}
					else {
						LoadData( GetChannel().LoadNi( nOid ) );
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch ( CommunicationException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( SocketException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( Exception e ) {
					Logger.DoLog( "Setup.Load(int nOid): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			} //while ( retry )
		}

		/// <summary>
		/// Same as Load(int), but the service finds the setup by path.
		/// </summary>
		private void Load( string strPath ) {
			//AoC for retry for proxy class ctor change
			int attemptToProceed = 0;
			while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						//Check connection and update attemptToProceed
						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
					}
					else {
						LoadData( GetChannel().LoadNi( strPath ) );
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch ( CommunicationException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( SocketException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( Exception e ) {
					Logger.DoLog( "Setup.Load(string strPath): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			} //while ( retry )
		}

		/// <summary>
		/// Data of any other contract type is silently ignored, and nothing is loaded.
		/// </summary>
		internal override void LoadDataFromBase( Contracts.Data.Architecture.BaseClasses.ObjectBase data ) {
			Contracts.Data.Business.Objects.Setup c = data as Contracts.Data.Business.Objects.Setup;
			if ( c != null ) {
				LoadData( c );
			}
		}

		/// <summary>
		/// Runs under LockObject, so concurrent LoadData calls on this proxy cannot interleave
		/// their field and collection updates. The order of steps matters: the OID is fixed and the
		/// proxy registered in the cache before the collections are built, the line coupler is set
		/// before the StationSetups keys are resolved, and IsLoaded becomes true only at the very
		/// end.
		/// </summary>
		internal void LoadData( Contracts.Data.Business.Objects.Setup data ) {
			lock ( LockObject ) {
				Logger.DoLog( "Loading Setup with OID: {0}", data.OID );
				// A resource object that is already loaded is never reloaded; the method returns
				// before touching any field.
				if ( IsLoaded && IsResourceObject )
					return;
				// Stays false while the load runs; if an exception is thrown later, it stays false
				// because the final assignment is skipped.
				IsLoaded = false;
				// A negative OID is replaced from the session's MapOids table when that table has
				// an entry for it, and the data object itself is changed. Example: data.OID -5
				// with MapOids[-5] = 812 loads as 812; with no entry for -5, the negative OID is
				// kept.
				if ( data.OID < 0 ) {
					if ( SessionInstance.MapOids.ContainsKey( data.OID ) ) {
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid( data.OID );
				base.LoadData( data );
				// Registers this proxy in the session's named-object cache under its final OID,
				// after SetOid and the base load.
				SessionInstance.ObjectCache.AddNamedObject( OID, this );
				_fieldFixAllNozzles = data.FixAllNozzles;
				_fieldWhisperPCBBarcodes = data.WhisperPCBBarcodes;
				// These three enum fields arrive as ints and are cast without range checks.
				_fieldWhisperDownTheLineModeBarcodes = (WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcodes_Int;
				_fieldExternalVirtualInkspotHandling = data.ExternalVirtualInkspotHandling;
				_fieldReuseConcept = (SetupReuseConcept)data.ReuseConcept_Int;
				_fieldWhisperDownTheLineMode = (WhisperDownTheLineMode)data.WhisperDownTheLineMode_Int;
				// The coupler takes the line reference from the data and _fieldLine is dropped, so
				// the next Line access resolves the proxy from the new reference.
				_fieldLineId.SetOID( data.Line, SessionInstance );
				_fieldLine = null;
				{
					// The first load builds the proxy; later loads reconcile the existing one, so
					// references held elsewhere stay valid.
					if ( _fieldStationSetups == null ) {
						List<bool> listKeyTrackChanges = new List<bool>() { true };
						// A resource object gets a proxy with no association id and no change
						// handlers, so the change handlers are never attached to it.
						if ( IsResourceObject ) {
							_fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>( SessionInstance, this, false, listKeyTrackChanges );
						}
						else {
							_fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>( SessionInstance, this, AssociationId.Setup_m_spStationSetups, false, listKeyTrackChanges );
							_fieldStationSetups.DictionaryAdding += new DictionaryChangeEvent( OnStationSetupsAdding );
							_fieldStationSetups.DictionaryRemoving += new DictionaryChangeEvent( OnStationSetupsRemoving );
							_fieldStationSetups.DictionaryClearing += new DictionaryChangeEvent( OnStationSetupsClearing );
						}
						if ( data.StationSetups != null ) {
							// loop through list of Contracts.Data.Business.Objects.StationInLine contracts to create Proxy.Business.Objects.StationInLine items
							foreach ( KeyValuePair<Contracts.Data.Business.Objects.StationInLine, Contracts.Data.Business.Objects.StationSetup> i in data.StationSetups ) {
								Contracts.Data.Business.Objects.StationInLine c1 = i.Key;
								// Passing the Line property here resolves the line through the
								// coupler set just above, because _fieldLine was set to null.
								// Moving the coupler update below this block would hand the old
								// line, or none, to the key factory.
								StationInLine p2 = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StationInLine, StationInLine>( SessionInstance, c1, _fieldStationSetups, Line );
								Contracts.Data.Business.Objects.StationSetup c3 = i.Value;
								StationSetup p4 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationSetup, StationSetup>( SessionInstance, c3, _fieldStationSetups, AssociationId.Setup_m_spStationSetups, false );
								_fieldStationSetups.AddInternal( p2, p4 );
							}
						}
					}
					else {
						if ( data.StationSetups != null ) {
							// The keys to drop are computed from the current contents before any
							// key is added, so no entry added in this pass can end up removed.
							List<StationInLine> arrayItemsToRemove = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.StationInLine, Contracts.Data.Business.Objects.StationSetup, StationInLine, StationSetup>( ref _fieldStationSetups, data.StationSetups );
							// loop through list of Contracts.Data.Business.Objects.StationInLine contracts to create Proxy.Business.Objects.StationInLine items
							foreach ( KeyValuePair<Contracts.Data.Business.Objects.StationInLine, Contracts.Data.Business.Objects.StationSetup> i in data.StationSetups ) {
								Contracts.Data.Business.Objects.StationInLine c1 = i.Key;
								StationInLine p2 = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StationInLine, StationInLine>( SessionInstance, c1, _fieldStationSetups, Line );
								Contracts.Data.Business.Objects.StationSetup c3 = i.Value;
								StationSetup p4 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationSetup, StationSetup>( SessionInstance, c3, _fieldStationSetups, AssociationId.Setup_m_spStationSetups, false );
								// An existing key keeps its current value proxy; only keys that
								// are missing get added.
								if ( !_fieldStationSetups.ContainsKey( p2 ) ) {
									_fieldStationSetups.AddInternal( p2, p4 );
								}
								else {
									// Note already updated at top of Setup.LoadData, so don't repeat here just because there is another key to reference
								}
							}
							// Removals run only after all additions are done.
							foreach ( StationInLine i in arrayItemsToRemove ) {
								_fieldStationSetups.RemoveInternal( i );
							}
						}
						else
							_fieldStationSetups.ClearInternal();
					}
				}
				{
					if ( _fieldComments == null ) {
						List<bool> listKeyTrackChanges = new List<bool>() { false };
						if ( IsResourceObject ) {
							_fieldComments = new DictionaryProxy<int, string>( SessionInstance, this, false, listKeyTrackChanges );
						}
						else {
							_fieldComments = new DictionaryProxy<int, string>( SessionInstance, this, AssociationId.Setup_m_spComments, false, listKeyTrackChanges );
							_fieldComments.DictionaryAdding += new DictionaryChangeEvent( OnCommentsAdding );
							_fieldComments.DictionaryRemoving += new DictionaryChangeEvent( OnCommentsRemoving );
							_fieldComments.DictionaryClearing += new DictionaryChangeEvent( OnCommentsClearing );
						}
						if ( data.Comments_CR != null ) {
							// Each Comments_CR entry maps a key to a (record, text) pair. The
							// outer key becomes the dictionary key, the pair's value the comment
							// text, and the pair's key the third AddInternal argument. Example: 7
							// → (42, "note") becomes AddInternal(7, "note", 42).
							foreach ( KeyValuePair<int, KeyValuePair<int, string>> c in data.Comments_CR ) {
								int v1 = c.Key;
								int value = v1;
								KeyValuePair<int, string> kvp = c.Value;
								string v3 = kvp.Value;
								kvp = c.Value;
								int v4 = kvp.Key;
								string value2 = v3;
								_fieldComments.AddInternal( value, value2, v4 );
							}
						}
					}
					else {
						if ( data.Comments_CR != null ) {
							// The keys to remove are collected before the loop. A key that gets
							// updated inside the loop is taken out of this list, so it is not
							// removed afterwards.
							List<int> _fieldCommentsList = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>( ref _fieldComments, data.Comments_CR );
							foreach ( KeyValuePair<int, KeyValuePair<int, string>> c in data.Comments_CR ) {
								int v1 = c.Key;
								int key = v1;
								KeyValuePair<int, string> kvp = c.Value;
								string v3 = kvp.Value;
								kvp = c.Value;
								int v4 = kvp.Key;
								string value = v3;
								// Nothing changes when the same key already carries the same
								// record value. Otherwise any existing entry for that key is
								// removed and added again with the new text and record. Example:
								// local 7 → (41, "old") and service 7 → (42, "new"): record 42 is
								// missing, so key 7 is removed, dropped from the removal list and
								// added again as (42, "new").
								if ( !_fieldComments.ContainsCollectionRecord( key, v4 ) ) {
									if ( _fieldComments.ContainsKey( key ) ) {
										_fieldComments.RemoveInternal( key );
										_fieldCommentsList.Remove( key );
									}
									_fieldComments.AddInternal( key, value, v4 );
								}
							}
							// Keys still in the list exist locally but not in the service data,
							// and are removed last.
							foreach ( int i in _fieldCommentsList ) {
								_fieldComments.RemoveInternal( i );
							}
						}
						else
							_fieldComments.ClearInternal();
					}
				}
				{
					// The same split between first load and reconcile as for the dictionaries, but
					// for an ordered list.
					if ( _fieldExternalLinks == null ) {
						if ( IsResourceObject ) {
							_fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, false );
						}
						else {
							// For non-resource setups the list gets its association id and all
							// five change handlers.
							_fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, AssociationId.Setup_m_spExternalLinks, false );
							_fieldExternalLinks.ListAdding += new ListChangeEvent( OnExternalLinksAdding );
							_fieldExternalLinks.ListRemoving += new ListChangeEvent( OnExternalLinksRemoving );
							_fieldExternalLinks.ListClearing += new ListChangeEvent( OnExternalLinksClearing );
							_fieldExternalLinks.ListSwapping += new ListChangeEvent( OnExternalLinksSwapping );
							_fieldExternalLinks.ListMoving += new ListChangeEvent( OnExternalLinksMoving );
						}
						// The first load adds the links in the order the service sent them.
						if ( data.ExternalLinks != null ) {
							foreach ( Contracts.Data.Business.Objects.ExternalLink i in data.ExternalLinks ) {
								ExternalLink p = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>( SessionInstance, i, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false );
								_fieldExternalLinks.AddInternal( p );
							}
						}
					}
					else {
						if ( data.ExternalLinks != null ) {
							// Maps positions in the service list to existing local ExternalLink
							// proxies that can be reused there. Example: three service links where
							// positions 0 and 2 map to existing proxies: those two are reloaded in
							// place, position 1 is created, and all three are passed to
							// SyncInternal in service order.
							Dictionary<int, ExternalLink> newIndicesAndRefs = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>( _fieldExternalLinks, data.ExternalLinks );
							// Sized to the service count, since exactly one entry is added per
							// service item.
							List<ExternalLink> newCollection = new List<ExternalLink>( data.ExternalLinks.Count );
							int count = 0;
							foreach ( Contracts.Data.Business.Objects.ExternalLink i in data.ExternalLinks ) {
								ExternalLink i2 = null;
								if ( newIndicesAndRefs.ContainsKey( count ) ) {
									i2 = newIndicesAndRefs[count];
									// Reused proxies are refreshed with their new data, so
									// references held elsewhere see the update.
									i2.LoadData( i );
								}
								else {
									i2 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>( SessionInstance, i, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false );
								}
								newCollection.Add( i2 );
								count++;
							}
							// SyncInternal receives the complete new order in one call, rather
							// than single adds and removes.
							_fieldExternalLinks.SyncInternal( newCollection );
						}
						else
							_fieldExternalLinks.ClearInternal();
					}
				}
				// Sets the object type and runs the OnLoadDataComplete hook with the raw data
				// before marking the proxy loaded, so the hook still sees IsLoaded as false.
				UpdateObjectType( ObjectType.Setup );
				OnLoadDataComplete( data );
				IsLoaded = true;
			}
		}

		/// <summary>
		/// A single attempt with no retry loop and no alive check; any exception, communication
		/// errors included, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize() {
			try {
				Contracts.Data.Business.Objects.Setup c = GetChannel().LoadNi( OID );
				LoadData( c );
				SessionInstance.IsServiceAlive = true;
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Fetches this setup again by its current OID, using the usual retry loop, and reconciles
		/// the fields and collections in place through LoadData. If the attempts run out, it
		/// returns normally without reloading.
		/// </summary>
		public override void Reload() {
			//AoC for retry for proxy class ctor change
			int attemptToProceed = 0;
			while ( attemptToProceed < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						//Check connection and update attemptToProceed
						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attemptToProceed );
					}
					else {
						Contracts.Data.Business.Objects.Setup d = GetChannel().LoadNi( OID );
						LoadData( d );
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch ( CommunicationException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( SocketException e ) {
					ReliableChannelHelper.HandleCommunicationError( ref attemptToProceed, e, SessionInstance );
				}
				catch ( Exception e ) {
					Logger.DoLog( "Setup.Reload(): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			} //while ( retry )
		}

		/// <summary>
		/// Binds the object to the session prepared for deserialization. When _session is set and
		/// this is a resource object, it registers the object in the session's static-object cache,
		/// then restores parent links. LoadData is not called, so the fields keep their
		/// deserialized values.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender ) {
			SetSessionInstance( Session.InitializingSessionForDeserialization );
			if ( _session != null && IsResourceObject ) {
				_session.ObjectCache.AddStaticObject( OID, this );
			}
			SetParentsAfterDeserialization();
		}
		#endregion Construction
	}
}
