/*
 * Client-side proxy for a processing feeder that lives in a remote service. It keeps local copies
 * of the feeder's start track, fixed flag, X/Y/Z offsets and species, a dictionary of divisions,
 * and a type reference that is resolved only when first needed. Property writes, reads that go to
 * the server and the operation methods all call a per-session service channel inside the same
 * retry loop. That loop checks whether the service is alive, passes communication and socket
 * errors to a helper that advances the retry counter, and logs and rethrows any other exception.
 * Server state comes in through LoadData (after create, reload or construction from contract data)
 * and through create, update and delete notifications. Successful property writes record the
 * previous value with the rollback manager so that the IUndo implementation can swap it back.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using System;
	using System.ServiceModel;
	using System.Net.Sockets;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

#region ProcessingFeeder
	/// <summary>
	/// The class is serializable and also implements IDeserializationCallback, so a deserialized
	/// instance can rebind to a session and re-register itself. Every instance is tied to one
	/// session through SessionInstance, and all channel calls use that session.
	/// </summary>
	[System.Serializable]
	public sealed class ProcessingFeeder: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
		/// <summary>
		/// Local copy of the start track. Only LoadData, the StartTrack setter after the server
		/// accepts the value, update notifications and Undo write it.
		/// </summary>
		private int _fieldStartTrack;
		/// <summary>
		/// Divisions keyed by static FixedProcessingFeederDivision objects. It stays null until
		/// LoadData or one of the internal constructors creates it, and every lookup method checks
		/// it for null before use.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> _fieldProcessingDivisions;
		/// <summary>
		/// Local copy of the fixed flag. SetAllFixed and SetAllUnFixed only call the server and do
		/// not change it; it changes through LoadData, the Fixed setter, notifications or Undo.
		/// </summary>
		private bool _fieldFixed;
		/// <summary>
		/// Offsets are local copies refreshed by LoadData, their setters, notifications and Undo.
		/// SetOffset and GetOffset talk to the server directly and neither read nor write these
		/// fields.
		/// </summary>
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		/// <summary>
		/// Cached resolved type object. Null means either no type is set or it has not been
		/// resolved yet from _fieldTypeId. LoadData resets it to null so that the next read
		/// resolves it again from the coupler.
		/// </summary>
		private ProcessingFeederType _fieldType;

		/// <summary>
		/// Maps the IFeederType interface member onto this class. Get returns Type and may resolve
		/// it on first use. Set goes through PutFeederType, which sends only the OID to the server
		/// and leaves _fieldType and _fieldTypeId untouched, unlike the Type setter.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType {
			get {
				return GetFeederType();
			}
			set {
				PutFeederType( value );
			}
		}

		/// <summary>
		/// Each BusinessRuleCheck hook below runs after its operation's transaction has committed
		/// and only calls BusinessRuleReload. The parameters they receive are not used.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck( double dX, double dY, double dZ ) {
			BusinessRuleReload();
		}

		private void OnSetAllFixedBusinessRuleCheck() {
			BusinessRuleReload();
		}

		private void OnPutFeederTypeBusinessRuleCheck( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType ) {
			BusinessRuleReload();
		}

		private void OnSetAllUnFixedBusinessRuleCheck() {
			BusinessRuleReload();
		}

		private void OnCopyComponentsBusinessRuleCheck( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder feeder ) {
			BusinessRuleReload();
		}

		/// <summary>
		/// Returns the division it was given unchanged. ProcessingDivisionByIndex therefore returns
		/// whatever the channel produced, after the business-rule reload has run.
		/// </summary>
		private ProcessingFeederDivision OnProcessingDivisionByIndexBusinessRuleCheck( ProcessingFeederDivision processingFeederDivision, int nDivision ) {
			BusinessRuleReload();
			return processingFeederDivision;
		}

		private void OnCopyFeederDivisionsBusinessRuleCheck( ProcessingFeeder processingFeeder ) {
			BusinessRuleReload();
		}

		/// <summary>
		/// Returns the Type property. The first call after a load may resolve the type through the
		/// coupler, and the result is null when no type is set.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType() {
			return Type;
		}

		/// <summary>
		/// Chains to the obsolete type-taking constructor with a null type, so no Type_Long is sent
		/// and the server's default type applies.
		/// </summary>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public ProcessingFeeder( Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ )
			: this( nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, ( ProcessingFeederType ) null ) {
		}

		/// <summary>
		/// Chains to the full constructor with a null type on the given session, so the created
		/// feeder starts without a type reference.
		/// </summary>
		public ProcessingFeeder( Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: this( nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, null, session ) {
		}

		/// <summary>
		/// Defaults to Processing until LoadData overwrites it from Species_Int. There is no public
		/// setter; only LoadData and species update notifications change it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing;
		/// <summary>
		/// Holds the OID of the referenced ProcessingFeederType. SetOID with 0 clears it, and
		/// IsLoaded tells whether a reference exists. The field is readonly, so the same coupler
		/// lives as long as the object.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Creates the feeder on the server with optional initial values and adopts the returned
		/// data. Only arguments that have a value are copied into the data contract; the rest keep
		/// the contract's defaults. The whole create runs inside one transaction scope and under
		/// LockObject.
		/// </summary>
		public ProcessingFeeder( Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProcessingFeederType objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			// Sets a logging context name for everything logged inside this using block.
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder" ) ) {
				if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)" );
				}
				// Commit is reached only if no exception leaves the loop. On an exception the
				// scope is disposed without Commit.
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					int nLoops = 0;
					// Retry pattern shared by every server call in this class. The loop breaks
					// after one successful call. The helpers receive nLoops by ref and are the
					// only code here that changes it, so they decide how many attempts remain
					// before the bound is reached.
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								// The call is attempted only while the session reports the service
								// alive or is still initializing. Otherwise ForceCheckAlive probes
								// the service and may advance the counter.
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data = new Contracts.Data.Business.Objects.ProcessingFeeder();
									// Example: ProcessingFeeder(3, null, 1.5, null, null, null,
									// session) sets only StartTrack = 3 and OffsetX = 1.5 on the
									// contract. Fixed, OffsetY and OffsetZ stay at whatever the
									// contract object defaults to.
									if( nStartTrack.HasValue ) {
										data.StartTrack = nStartTrack.Value;
									}
									if( bFixed.HasValue ) {
										data.Fixed = bFixed.Value;
									}
									if( dOffsetX.HasValue ) {
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY.HasValue ) {
										data.OffsetY = dOffsetY.Value;
									}
									if( dOffsetZ.HasValue ) {
										data.OffsetZ = dOffsetZ.Value;
									}
									// A null type leaves Type_Long unset. A given type is sent by
									// its long OID, not as an object.
									if( objType != null ) {
										data.Type_Long = objType.OID_Long;
									}
									// The server returns the complete created object. LoadData
									// adopts its OID, fills the fields and builds the divisions
									// dictionary. The session is then marked alive because the
									// call succeeded.
									LoadData( GetChannel().CreateWithInitialData( data ) );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									// Service not reported alive: let the helper probe it and
									// update the retry counter instead of calling the channel.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								// Communication and socket failures do not escape directly. The
								// helper handles them and adjusts nLoops, and the loop decides
								// from that whether to try again.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
							catch( Exception ex ) {
								// Any other exception is logged with the constructor signature and
								// rethrown. The transaction is not committed.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public ProcessingFeeder( Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProcessingFeederType objType ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder" ) ) {
				if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)" );
				}
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data = new Contracts.Data.Business.Objects.ProcessingFeeder();
									if( nStartTrack.HasValue ) {
										data.StartTrack = nStartTrack.Value;
									}
									if( bFixed.HasValue ) {
										data.Fixed = bFixed.Value;
									}
									if( dOffsetX.HasValue ) {
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY.HasValue ) {
										data.OffsetY = dOffsetY.Value;
									}
									if( dOffsetZ.HasValue ) {
										data.OffsetZ = dOffsetZ.Value;
									}
									if( objType != null ) {
										data.Type_Long = objType.OID_Long;
									}
									LoadData( GetChannel().CreateWithInitialData( data ) );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
							catch( Exception ex ) {
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Runs after the whole object graph has been deserialized. It binds the object to the
		/// session used for deserialization, caches resource objects by OID and restores parent
		/// links. _session is checked for null because SetSessionInstance may leave it unset.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object sender ) {
			SetSessionInstance( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization );
			if( _session != null && IsResourceObject ) {
				_session.ObjectCache.AddStaticNonServer( OID_Long, this );
			}
			SetParentsAfterDeserialization();
		}

		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public ProcessingFeeder() {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder()" ) ) {
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									LoadData( GetChannel().Create() );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
							catch( Exception ex ) {
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Creates a feeder from a feeder type: Create_Long receives the type's OID. The
		/// transaction and the retry checks use initObj's session. A null initObj throws a
		/// NullReferenceException when the transaction scope is built, before any server call.
		/// </summary>
		public ProcessingFeeder( ProcessingFeederType initObj ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder(ProxyBiz.ProcessingFeederType initObj)" ) ) {
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( initObj.SessionInstance ) ) {
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < initObj.SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( initObj.SessionInstance.IsServiceAlive || initObj.SessionInstance.IsInitializing ) {
									LoadData( GetChannel().Create_Long( initObj.OID_Long ) );
									initObj.SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( initObj.SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, initObj.SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, initObj.SessionInstance );
							}
							catch( Exception ex ) {
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(ProxyBiz.ProcessingFeederType initObj): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor. It creates an empty server object
		/// with Create() and loads it.
		/// </summary>
		public ProcessingFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder(ProxyArch.Session session)" ) ) {
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									LoadData( GetChannel().Create() );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
							catch( Exception ex ) {
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Session-bound form of the type-based constructor. Create_Long receives the type's OID,
		/// while the retry checks use this object's session instead of initObj's.
		/// </summary>
		public ProcessingFeeder( ProcessingFeederType initObj, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingFeeder(ProxyBiz.ProcessingFeederType initObj, ProxyArch.Session session)" ) ) {
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									LoadData( GetChannel().Create_Long( initObj.OID_Long ) );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
							catch( Exception ex ) {
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Wraps contract data that already came from the server, with no server call. The parent
		/// is set first so that it is known when LoadData runs and when the object is added to the
		/// parent's server-object sub-object cache.
		/// </summary>
		internal ProcessingFeeder( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			SetParent( parent, false, true );
			LoadData( data );
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Same as the constructor above, but also stores the association id. OnUpdatedAssociation
		/// later reports that id to the server.
		/// </summary>
		internal ProcessingFeeder( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			SetParent( parent, false, true );
			LoadData( data );
			_aid = aid;
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Builds the feeder from a create notification rather than from a data contract, so
		/// LoadData is not called. It applies the notification's update packets, creates the
		/// divisions dictionary with its server-forwarding handlers, and then marks the object
		/// loaded itself.
		/// </summary>
		internal ProcessingFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session, notificationCreate ) {
			SetParent( parent, false, true );
			UpdateObjectType( Proxy.Types.ObjectType.ProcessingFeeder );
			// Updates are applied before the divisions dictionary exists. The shown update cases
			// only touch the scalar fields and the type reference, so they do not need it.
			if( notificationCreate.NotificationUpdate != null ) {
				ProcessUpdateNotification( notificationCreate.NotificationUpdate );
			}
			List<bool> notifyChanges = new List<bool>();
			notifyChanges.Add( true );
			// The dictionary gets the divisions association id and the three handlers, so adds,
			// removals and clears made through it are sent to the server.
			_fieldProcessingDivisions = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Business.Objects.FixedProcessingFeederDivision, ProcessingFeederDivision>( SessionInstance, this, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, notifyChanges );
			_fieldProcessingDivisions.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsAdding );
			_fieldProcessingDivisions.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsRemoving );
			_fieldProcessingDivisions.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsClearing );
			// Marked loaded directly because no LoadData ran. LoadData skips a later reload only
			// for resource objects, so non-resource objects can still be refreshed.
			IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Creates an empty sub-object under a parent for a given association, without data and
		/// without a server call. It sets up the same hooked divisions dictionary as the
		/// notification constructor and stores the association id.
		/// </summary>
		internal ProcessingFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base( session ) {
			SetParent( parent, false, true );
			UpdateObjectType( Proxy.Types.ObjectType.ProcessingFeeder );
			List<bool> notifyChanges = new List<bool>();
			notifyChanges.Add( true );
			_fieldProcessingDivisions = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Business.Objects.FixedProcessingFeederDivision, ProcessingFeederDivision>( SessionInstance, this, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, notifyChanges );
			_fieldProcessingDivisions.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsAdding );
			_fieldProcessingDivisions.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsRemoving );
			_fieldProcessingDivisions.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsClearing );
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Fetches the current state by OID, parent id and server object id and passes it to
		/// LoadData. A resource object that is already loaded is left unchanged, because LoadData
		/// returns early for it.
		/// </summary>
		public override void Reload() {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "Reload" ) ) {
				int nLoops = 0;
				lock( LockObject ) {
					while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId );
								LoadData( data );
								SessionInstance.IsServiceAlive = true;
								break;
							} else {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
							}
						}
						catch( CommunicationException cex ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
						}
						catch( SocketException sex ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
						}
						catch( Exception ex ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
							throw;
						}
					}
				}
				return;
			}
		}

		/// <summary>
		/// Entry point used by base-class code. Data of any other contract type fails the as-cast
		/// and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data ) {
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder processingFeeder = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder;
			if( processingFeeder != null ) {
				LoadData( processingFeeder );
			}
		}

		/// <summary>
		/// Copies server data into this proxy under LockObject. It sets the OID and base state,
		/// registers the object in the session cache, copies the scalars, builds or reconciles the
		/// divisions dictionary, and resets the type reference so it resolves again later. IsLoaded
		/// is false for the whole run and true only at the end.
		/// </summary>
		internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder data ) {
			lock( LockObject ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Loading ProcessingFeeder with OID: {0}", data.OID_Long );
				// Resource objects are loaded once. Later LoadData calls, including those made by
				// Reload, leave them unchanged.
				if( IsLoaded && IsResourceObject ) {
					return;
				}
				IsLoaded = false;
				// Negative OIDs are rewritten through the session's MapOids table when an entry
				// exists. Example: incoming OID -5 with MapOids[-5] = 1200 is stored as 1200.
				// Without an entry the negative value is kept.
				if( data.OID_Long < 0 ) {
					if( SessionInstance.MapOids.ContainsKey( data.OID_Long ) ) {
						data.OID_Long = SessionInstance.MapOids[ data.OID_Long ];
					}
				}
				SetOid( data.OID_Long );
				base.LoadData( data );
				// The object is registered as newly created before its fields are filled, so
				// lookups by OID during the rest of the load already find it.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );
				_fieldStartTrack = data.StartTrack;
				_fieldFixed = data.Fixed;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The species arrives as an int and is cast straight to the enum. An int with no
				// named member is kept as is.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
				// The first load creates the dictionary and fills it. Later loads keep the same
				// dictionary instance and reconcile it with the incoming entries.
				if( _fieldProcessingDivisions == null ) {
					List<bool> notifyChanges = new List<bool>();
					notifyChanges.Add( true );
					// Resource objects get a dictionary without an association id and without the
					// add, remove and clear handlers. Changes to it are therefore not forwarded to
					// the server by this class.
					if( IsResourceObject ) {
						_fieldProcessingDivisions = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Business.Objects.FixedProcessingFeederDivision, ProcessingFeederDivision>( SessionInstance, this, false, notifyChanges );
					} else {
						_fieldProcessingDivisions = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Business.Objects.FixedProcessingFeederDivision, ProcessingFeederDivision>( SessionInstance, this, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, notifyChanges );
						_fieldProcessingDivisions.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsAdding );
						_fieldProcessingDivisions.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsRemoving );
						_fieldProcessingDivisions.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnProcessingDivisionsClearing );
					}
					// Each contract key and value is turned into a proxy object tied to this
					// dictionary. Pairs whose key resolves to null are skipped, and a null
					// ProcessingDivisions leaves the new dictionary empty.
					if( data.ProcessingDivisions != null ) {
						foreach( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision> pair in data.ProcessingDivisions ) {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision keyData = pair.Key;
							FixedProcessingFeederDivision key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Business.Objects.FixedProcessingFeederDivision>( SessionInstance, keyData, _fieldProcessingDivisions );
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision valueData = pair.Value;
							ProcessingFeederDivision value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeederDivision, Business.Objects.ProcessingFeederDivision>( SessionInstance, valueData, _fieldProcessingDivisions, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false );
							if( key != null ) {
								_fieldProcessingDivisions.AddInternal( key, value, -1L );
							}
						}
					}
				} else {
					if( data.ProcessingDivisions != null ) {
						// The list of keys to drop is taken before the merge loop from the current
						// dictionary and the incoming data, so keys added by the loop below are
						// not affected by it.
						List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision> itemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederDivision>( ref _fieldProcessingDivisions, data.ProcessingDivisions );
						foreach( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision> pair in data.ProcessingDivisions ) {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision keyData = pair.Key;
							FixedProcessingFeederDivision key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Business.Objects.FixedProcessingFeederDivision>( SessionInstance, keyData, _fieldProcessingDivisions );
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision valueData = pair.Value;
							ProcessingFeederDivision value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeederDivision, Business.Objects.ProcessingFeederDivision>( SessionInstance, valueData, _fieldProcessingDivisions, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false );
							if( key != null ) {
								bool containsKey = _fieldProcessingDivisions.ContainsKey( key );
								// Example: local {A: a1} and incoming {A: a2, C: c1}. A is present
								// with a different value object, so it is removed and re-added
								// with a2. C is missing, so it is added. A key whose value is the
								// same object is left untouched.
								if( containsKey && value != _fieldProcessingDivisions[ key ] ) {
									_fieldProcessingDivisions.RemoveInternal( key );
									_fieldProcessingDivisions.AddInternal( key, value, -1L );
								} else if( !containsKey ) {
									_fieldProcessingDivisions.AddInternal( key, value, -1L );
								}
							}
						}
						// Stale keys are removed last, after all incoming pairs have been merged.
						foreach( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision itemToBeRemoved in itemsToBeRemoved ) {
							_fieldProcessingDivisions.RemoveInternal( itemToBeRemoved );
						}
					} else {
						// An incoming null divisions map empties the local dictionary completely.
						_fieldProcessingDivisions.ClearInternal();
					}
				}
				// Stores only the type's OID and drops the cached object. The Type getter or a
				// deep lookup resolves it again on demand, and an OID of 0 yields no type.
				_fieldTypeId.SetOID( data.Type_Long, SessionInstance );
				_fieldType = null;
				// Resource objects are also cached as static non-server objects, which is what
				// lets OnDeserialization find the same registration path.
				if( IsResourceObject ) {
					SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );
				}
				UpdateObjectType( Proxy.Types.ObjectType.ProcessingFeeder );
				// The completion hook sees the fully loaded state but still runs before IsLoaded
				// becomes true.
				OnLoadDataComplete( data );
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Runs for additions made through the divisions dictionary. It checks that key and value
		/// belong to a valid session and then sends both OIDs to the server in its own transaction.
		/// Unlike the property setters there is no retry loop, so a communication exception
		/// propagates to the caller without commit. It always returns -1.
		/// </summary>
		private long OnProcessingDivisionsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "OnProcessingDivisionsAdding" ) ) {
				long returnValue = -1;
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					ValidateObjectSessionInstances( args.Key );
					ValidateObjectSessionInstances( args.Value );
					lock( LockObject ) {
						// Key and value are cast to the concrete proxy types to get their OIDs.
						// Objects of any other type throw an InvalidCastException before the call.
						GetChannel().ProcessingDivisionsAdd_Long( OID_Long, ParentId_Long, ServerObjectId, ( ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision ) args.Key ).OID_Long, ( ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederDivision ) args.Value ).OID_Long );
					}
					transactionScope.Commit();
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Sends the removed key's OID to the server in its own transaction. There is no retry loop
		/// and no session validation, and the return value is always -1.
		/// </summary>
		private long OnProcessingDivisionsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "OnProcessingDivisionsRemoving" ) ) {
				long returnValue = -1;
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					lock( LockObject ) {
						GetChannel().ProcessingDivisionsRemove_Long( OID_Long, ParentId_Long, ServerObjectId, ( ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision ) args.Key ).OID_Long );
					}
					transactionScope.Commit();
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Tells the server to clear all divisions of this feeder in one call. There is no retry
		/// loop, and the return value is always -1.
		/// </summary>
		private long OnProcessingDivisionsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "OnProcessingDivisionsClearing" ) ) {
				long returnValue = -1;
				using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
					lock( LockObject ) {
						GetChannel().ProcessingDivisionsClear_Long( OID_Long, ParentId_Long, ServerObjectId );
					}
					transactionScope.Commit();
				}
				return returnValue;
			}
		}

		///<summary>
		///Where first track feeder will begin at (0 for empty).
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Where first track feeder will begin at (0 for empty)." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( 0 )]
		public int StartTrack {
			// Returns the local copy only and does not query the server.
			get {
				return _fieldStartTrack;
			}
			// Setter pattern shared by every scalar property. An equal value returns before any
			// server call. Otherwise the server is called first, then the old value is recorded
			// for rollback, and only then is the field assigned. If the call throws, neither the
			// field nor the rollback log changes.
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_int StartTrack" ) ) {
					if( _fieldStartTrack.Equals( value ) ) {
						return;
					}
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().set_StartTrack_Long( OID_Long, ParentId_Long, ServerObjectId, value );
										// Must run before the assignment on the next line so that
										// the rollback manager receives the old value, which Undo
										// later writes back.
										RollbackManager.Set( _fieldStartTrack, Proxy.Types.PropertyId.ProcessingFeeder_StartTrack, this );
										_fieldStartTrack = value;
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:int StartTrack: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		///The divisions of the processing feeder.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Collection )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "The divisions of the processing feeder." )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "FixedProcessingFeederDivision", Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.StaticObject, Proxy.Types.PropertyId.ProcessingFeederDivisionCollection_Token1 )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "ProcessingFeederDivision", Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.ProcessingFeederDivisionCollection_Token2 )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> ProcessingDivisions {
			// Returns the live dictionary and not a copy. When it was created with handlers,
			// additions, removals and clears made through it are sent to the server.
			get {
				return _fieldProcessingDivisions;
			}
		}

		///<summary>
		///If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( false )]
		public bool Fixed {
			get {
				return _fieldFixed;
			}
			// Same server-first, rollback-then-assign sequence as StartTrack. Setting the value it
			// already holds causes no server call.
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_bool Fixed" ) ) {
					if( _fieldFixed.Equals( value ) ) {
						return;
					}
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().set_Fixed_Long( OID_Long, ParentId_Long, ServerObjectId, value );
										RollbackManager.Set( _fieldFixed, Proxy.Types.PropertyId.ProcessingFeeder_Fixed, this );
										_fieldFixed = value;
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:bool Fixed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		///Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( 0d )]
		public double OffsetX {
			get {
				return _fieldOffsetX;
			}
			// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting NaN
			// twice, or -0.0 over 0.0, returns here without a server call.
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_double OffsetX" ) ) {
					if( _fieldOffsetX.Equals( value ) ) {
						return;
					}
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().set_OffsetX_Long( OID_Long, ParentId_Long, ServerObjectId, value );
										RollbackManager.Set( _fieldOffsetX, Proxy.Types.PropertyId.ProcessingFeeder_OffsetX, this );
										_fieldOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		///Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( 0d )]
		public double OffsetY {
			get {
				return _fieldOffsetY;
			}
			// Same pattern as OffsetX: an equal value by double.Equals is skipped, and otherwise
			// the server is called first and rollback is recorded before the field changes.
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_double OffsetY" ) ) {
					if( _fieldOffsetY.Equals( value ) ) {
						return;
					}
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().set_OffsetY_Long( OID_Long, ParentId_Long, ServerObjectId, value );
										RollbackManager.Set( _fieldOffsetY, Proxy.Types.PropertyId.ProcessingFeeder_OffsetY, this );
										_fieldOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		///Offset Z vector relative to the parent object.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Offset Z vector relative to the parent object." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( 0d )]
		public double OffsetZ {
			get {
				return _fieldOffsetZ;
			}
			// Same pattern as OffsetX, applied to the Z offset.
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_double OffsetZ" ) ) {
					if( _fieldOffsetZ.Equals( value ) ) {
						return;
					}
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().set_OffsetZ_Long( OID_Long, ParentId_Long, ServerObjectId, value );
										RollbackManager.Set( _fieldOffsetZ, Proxy.Types.PropertyId.ProcessingFeeder_OffsetZ, this );
										_fieldOffsetZ = value;
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		///Read-only.  Categorization of feeder types that subdivides SubClass.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Read-only.  Categorization of feeder types that subdivides SubClass." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		[DefaultValue( FeederSpecies.Processing )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species {
			// Returns the local species. It comes from the class default until LoadData or an
			// update notification sets it.
			get {
				return _fieldSpecies;
			}
		}

		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false )]
		public Table TableOwner {
			get {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "get_ProxyBiz.Table TableOwner" ) ) {
					Table returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data = null;
					int nLoops = 0;
					if( SessionInstance != null ) {
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										data = GetChannel().get_TableOwnerNi_Long( OID_Long, ParentId_Long, ServerObjectId );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:ProxyBiz.Table TableOwner: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
					}
					if( data != null ) {
						returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, Table>( SessionInstance, data );
					}
					return returnValue;
				}
			}
		}

		///<summary>
		///Reference to the type of the processing feeder.
		///</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Reference )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Reference to the type of the processing feeder." )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
		public ProcessingFeederType Type {
			// Resolves the referenced type from the coupler the first time it is read after a load
			// or a change, then returns the cached object. When the coupler holds no reference the
			// result is null and no lookup happens.
			get {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "get_ProxyBiz.ProcessingFeederType Type" ) ) {
					try {
						if( _fieldType == null && _fieldTypeId.IsLoaded ) {
							_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>( SessionInstance, _fieldTypeId );
						}
						return _fieldType;
					}
					catch( Exception ex ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
			set {
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "set_ProxyBiz.ProcessingFeederType Type" ) ) {
					// Skips the server when the cached object already equals the new value, or
					// when there is no reference and null is being set. If the reference exists
					// but has not been resolved yet, setting the same type still sends a call.
					if( ( _fieldType != null && _fieldType.Equals( value ) ) || ( !_fieldTypeId.IsLoaded && value == null ) ) {
						return;
					}
					ValidateObjectSessionInstances( value );
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										// A non-null type is sent by OID through set_TypeRef_Long.
										// Null goes through set_Type_Long, and the coupler is
										// reset to 0. In both branches the coupler is updated
										// before the rollback record and the cached object last.
										if( value != null ) {
											GetChannel().set_TypeRef_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );
											_fieldTypeId.SetOID( value.OID_Long, SessionInstance );
											// Records the previously cached object, not the
											// coupler's OID. Undo restores both the cache and the
											// coupler from that object.
											RollbackManager.Set( _fieldType, Proxy.Types.PropertyId.ProcessingFeeder_Type, this );
											_fieldType = value;
										} else {
											GetChannel().set_Type_Long( OID_Long, ParentId_Long, ServerObjectId, null );
											_fieldTypeId.SetOID( 0, SessionInstance );
											RollbackManager.Set( _fieldType, Proxy.Types.PropertyId.ProcessingFeeder_Type, this );
											_fieldType = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
								catch( Exception ex ) {
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Reads the offsets from the server, not from the local fields. The out values are zeroed
		/// first and copied from the server results only after the loop. If no channel call
		/// succeeds, all three come back as 0. Exceptions other than communication or socket errors
		/// reach the outer catch, are logged and rethrown.
		/// </summary>
		public void GetOffset( out double pdX, out double pdY, out double pdZ ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "GetOffset_Long" ) ) {
				try {
					double dX = 0;
					double dY = 0;
					double dZ = 0;
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					int nLoops = 0;
					lock( LockObject ) {
						while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
							try {
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
									GetChannel().GetOffset_Long( OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ );
									SessionInstance.IsServiceAlive = true;
									break;
								} else {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
								}
							}
							catch( CommunicationException cex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
							}
							catch( SocketException sex ) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
							}
						}
					}
					pdX = dX;
					pdY = dY;
					pdZ = dZ;
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Sends all three offsets to the server in one call and then runs the business-rule hook.
		/// The local offset fields and the rollback log are not updated here, so OffsetX/Y/Z keep
		/// their old values until a load or notification refreshes them.
		/// </summary>
		public void SetOffset( double dX, double dY, double dZ ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "SetOffset_Long" ) ) {
				try {
					double __dX = dX;
					double __dY = dY;
					double __dZ = dZ;
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().SetOffset_Long( OID_Long, ParentId_Long, ServerObjectId, __dX, __dY, __dZ );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnSetOffsetBusinessRuleCheck( dX, dY, dZ );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Server-side operation with no local state change. _fieldFixed stays as it was until a
		/// load or notification updates it. The business-rule hook runs only after a successful
		/// commit, because an exception skips it.
		/// </summary>
		public void SetAllFixed() {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "SetAllFixed_Long" ) ) {
				try {
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().SetAllFixed_Long( OID_Long, ParentId_Long, ServerObjectId );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnSetAllFixedBusinessRuleCheck();
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.SetAllFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Sends the given feeder type to the server by OID. The argument is cast to ObjectBase
		/// before the transaction opens, so null gives a NullReferenceException and a foreign
		/// implementation gives an InvalidCastException. Both are logged and rethrown. The cached
		/// Type is not updated here.
		/// </summary>
		public void PutFeederType( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "PutFeederType_Long" ) ) {
				try {
					long __pFeederType = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase ) pFeederType ).OID_Long;
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().PutFeederType_Long( OID_Long, ParentId_Long, ServerObjectId, __pFeederType );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnPutFeederTypeBusinessRuleCheck( pFeederType );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.PutFeederType(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Server-side counterpart of SetAllFixed. It leaves _fieldFixed untouched and runs the
		/// business-rule hook after commit.
		/// </summary>
		public void SetAllUnFixed() {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "SetAllUnFixed_Long" ) ) {
				try {
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().SetAllUnFixed_Long( OID_Long, ParentId_Long, ServerObjectId );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnSetAllUnFixedBusinessRuleCheck();
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.SetAllUnFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Asks the server to copy components from another feeder, identified by its OID. As in
		/// PutFeederType, the source is cast to ObjectBase first, so null or a non-ObjectBase
		/// source throws before any server call.
		/// </summary>
		public void CopyComponents( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CopyComponents_Long" ) ) {
				try {
					long __sourceFeeder = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase ) sourceFeeder ).OID_Long;
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().CopyComponents_Long( OID_Long, ParentId_Long, ServerObjectId, __sourceFeeder );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnCopyComponentsBusinessRuleCheck( sourceFeeder );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.CopyComponents(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Fetches one division by index from the server. It then reloads this feeder so the local
		/// dictionary matches the server, and wraps the result as a division proxy parented to this
		/// feeder. A null answer gives null, and the reload runs in that case too. The
		/// business-rule hook gets the last word on the returned value.
		/// </summary>
		public ProcessingFeederDivision ProcessingDivisionByIndex( int nDivision ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "ProcessingDivisionByIndex_Long" ) ) {
				try {
					int __nDivision = nDivision;
					ProcessingFeederDivision returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision data = null;
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										data = GetChannel().ProcessingDivisionByIndex_Long( OID_Long, ParentId_Long, ServerObjectId, __nDivision );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
							// Reload takes LockObject again on the same thread. Monitor locks are
							// re-entrant, so this nested lock does not block.
							Reload();
							if( data != null ) {
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision, ProcessingFeederDivision>( SessionInstance, data, this, true );
							}
						}
						transactionScope.Commit();
					}
					returnValue = OnProcessingDivisionByIndexBusinessRuleCheck( returnValue, nDivision );
					return returnValue;
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.ProcessingDivisionByIndex(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Copies divisions from another feeder on the server. A null source is passed as a null
		/// OID rather than rejected here, so the server decides what null means. The local
		/// dictionary is not updated by this method.
		/// </summary>
		public void CopyFeederDivisions( ProcessingFeeder processingFeederSource ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CopyFeederDivisions_Long" ) ) {
				try {
					Nullable<long> __processingFeederSource = ( processingFeederSource != null ? new Nullable<long>( processingFeederSource.OID_Long ) : null );
					using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) ) {
						int nLoops = 0;
						lock( LockObject ) {
							while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
								try {
									if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
										GetChannel().CopyFeederDivisions_Long( OID_Long, ParentId_Long, ServerObjectId, __processingFeederSource );
										SessionInstance.IsServiceAlive = true;
										break;
									} else {
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
									}
								}
								catch( CommunicationException cex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
								}
								catch( SocketException sex ) {
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
								}
							}
						}
						transactionScope.Commit();
					}
					OnCopyFeederDivisionsBusinessRuleCheck( processingFeederSource );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.CopyFeederDivisions(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Reports the stored association id (_aid, cast to int) to the server, using the same
		/// retry loop as the setters. It runs without a transaction scope.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "OnUpdatedAssociation" ) ) {
				int nLoops = 0;
				lock( LockObject ) {
					while( nLoops < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) {
								GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long, ServerObjectId, ( int ) _aid );
								SessionInstance.IsServiceAlive = true;
								break;
							} else {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoops );
							}
						}
						catch( CommunicationException cex ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, cex, SessionInstance );
						}
						catch( SocketException sex ) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoops, sex, SessionInstance );
						}
						catch( Exception ex ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
							throw;
						}
					}
				}
				return;
			}
		}

		/// <summary>
		/// Looks up the service channel by contract name for this object's own session on every
		/// call. Objects bound to different sessions therefore use different channels.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeeder GetChannel() {
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeeder>( "IProcessingFeeder", SessionInstance );
		}

		/// <summary>
		/// Exposes the same channel as GetChannel through the IProxy interface.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}

		/// <summary>
		/// Create notifications for the divisions association are handed to the dictionary, which
		/// builds the new entry. All other associations go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate ) {
			switch( notificationCreate.AID_Int ) {
			case ( int ) Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions:
				_fieldProcessingDivisions.ProcessCreateNotification( notificationCreate );
				break;
			default:
				OnCustomProcessCreateNotification( notificationCreate );
				break;
			}
		}

		/// <summary>
		/// The divisions dictionary gets the first chance to handle a deleted sub-object. The
		/// custom hook is asked only when the dictionary does not claim the OID.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification( Int64 nDeleteSubObjectOid ) {
			if( _fieldProcessingDivisions.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) {
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}

		/// <summary>
		/// Applies each update packet through the versioned update helpers instead of assigning
		/// fields directly, so the packet's version is passed along with the value. Unknown
		/// property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate ) {
			foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets ) {
				int version = notificationUpdatePacket.Version;
				switch( ( Proxy.Types.PropertyId ) notificationUpdatePacket.PropertyId_Int ) {
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_StartTrack:
					// NewValue is unboxed with an exact cast. A packet whose boxed value has a
					// different type, for example a long for StartTrack, throws an
					// InvalidCastException.
					SetVersionAndUpdate<int>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_StartTrack, version, ref _fieldStartTrack, ( int ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Fixed:
					SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Fixed, version, ref _fieldFixed, ( bool ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetX:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetX, version, ref _fieldOffsetX, ( double ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetY:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetY, version, ref _fieldOffsetY, ( double ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetZ:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetZ, version, ref _fieldOffsetZ, ( double ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Species:
					SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Species, version, ref _fieldSpecies, ( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies ) notificationUpdatePacket.NewValue );
					break;
				case ( Proxy.Types.PropertyId ) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Type:
					// The type arrives as an Int64 OID. The reference helper receives both the
					// cached object and the coupler, so the two can be updated together.
					SetVersionAndUpdateReference<ProcessingFeederType>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Type, version, ref _fieldType, _fieldTypeId, ( Int64 ) notificationUpdatePacket.NewValue );
					break;
				default:
					OnCustomProcessUpdateNotification( notificationUpdatePacket );
					break;
				}
			}
		}

		/// <summary>
		/// Obsolete int overload that widens the OID to long and forwards. Every obsolete int
		/// overload below follows the same pattern.
		/// </summary>
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int nOid ) {
			return FindObject( ( long ) nOid );
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. Errors are logged and rethrown.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( Int64 nOid ) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder[{1}]:FindObject({0})", nOid, OID_Long );
			}
			try {
				returnValue = InternalFindObject( nOid );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
			finally {
				// The finally block also runs when InternalFindObject throws. In that case
				// returnValue is still null, so a "did not find" line is logged before the
				// exception propagates.
				if( returnValue != null ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long );
				} else {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
			}
			}
			return returnValue;
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int nOid ) {
			return FindObjectDeep( ( long ) nOid );
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, which, unlike FindObject, also searches
		/// the type reference.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( Int64 nOid ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "FindObjectDeep" ) ) {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long );
				}
				try {
					returnValue = InternalFindObjectDeep( nOid );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
				finally {
					if( returnValue != null ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long );
					} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
				}
				}
				return returnValue;
			}
		}

		/// <summary>
		/// A null target dictionary is rejected before any logging. The finally block logs the
		/// dictionary's size after the walk, including entries that were there before the call.
		/// </summary>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "GetChildServerObjects" ) ) {
				if( dictServerObjects == null ) {
					throw new ArgumentNullException( "dictServerObjects" );
				}
				if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long );
				}
				try {
					InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
				finally {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
				}
			}
		}

		/// <summary>
		/// Collects this object and its eligible sub-objects into the caller's list. A null list is
		/// rejected with ArgumentNullException.
		/// </summary>
		public override void GetChildSubObjects( List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects ) {
			if( childObjects == null ) {
				throw new ArgumentNullException( "childObjects" );
			}
			try {
				InternalGetChildSubObjects( childObjects );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int nServerObjectId ) {
			return FindServerObject( ( long ) nServerObjectId );
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-block logging as
		/// FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( Int64 nServerObjectId ) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long );
			}
			try {
				returnValue = InternalFindServerObject( nServerObjectId );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
			finally {
				if( returnValue != null ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long );
				} else {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long );
			}
			}
			return returnValue;
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override bool IsReferencedInHierarchy( Int32 nOid ) {
			return IsReferencedInHierarchy( ( long ) nOid );
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
		/// result, which is false when the check throws.
		/// </summary>
		public override bool IsReferencedInHierarchy( Int64 nOid ) {
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "IsReferencedInHierarchy" ) ) {
				bool returnValue = false;
				if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting ProcessingFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long );
				}
				try {
					returnValue = InternalIsReferencedInHierarchy( nOid );
				}
				catch( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
					throw;
				}
				finally {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long );
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Reverses one recorded property change. Only the first entry of the operation is read.
		/// The current value is written back into that entry, so applying the same operation again
		/// swaps the values back.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation ) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[ 0 ];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
			object value = property.Value;
			switch( propertyId ) {
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_StartTrack:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				int oldStartTrackValue = _fieldStartTrack;
				_fieldStartTrack = ( int ) value;
				// Example: the field is 5 and the recorded value is 3. The field becomes 3 and the
				// entry now holds 5, ready for the opposite direction.
				value = oldStartTrackValue;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Fixed:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				bool oldFixedValue = _fieldFixed;
				_fieldFixed = ( bool ) value;
				value = oldFixedValue;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetX:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				double oldOffsetXValue = _fieldOffsetX;
				_fieldOffsetX = ( double ) value;
				value = oldOffsetXValue;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetY:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				double oldOffsetYValue = _fieldOffsetY;
				_fieldOffsetY = ( double ) value;
				value = oldOffsetYValue;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_OffsetZ:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				double oldOffsetZValue = _fieldOffsetZ;
				_fieldOffsetZ = ( double ) value;
				value = oldOffsetZValue;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeeder_Type:
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + ( _fieldType != null ? _fieldType.ToString() : null ) + "] Orig Value = [" + ( value != null ? value.ToString() : null ) + "].", "Undo" );
				ProcessingFeederType oldTypeValue = _fieldType;
				// The coupler is set from the restored object, or to 0 when it is null, so the
				// cache and the coupler agree again after the swap.
				_fieldType = ( ProcessingFeederType ) value;
				if( _fieldType != null ) {
					_fieldTypeId.SetOID( _fieldType.OID_Long, SessionInstance );
				} else {
					_fieldTypeId.SetOID( 0L, SessionInstance );
				}
				value = oldTypeValue;
				break;
			default:
				// Properties not handled above go to the custom hook, and whatever it returns is
				// stored back into the entry.
				value = OnCustomUndo( propertyId, value );
				break;
			}
			property.Value = value;
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid ) {
			return InternalFindObject( ( long ) nOid );
		}

		/// <summary>
		/// Searches by OID without any server call: this object, then the divisions dictionary
		/// itself, then its contents, then the custom hook. The type reference is not searched
		/// here; only the deep variant looks at it.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( Int64 nOid ) {
			try {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				if( OID_Long == nOid ) {
					return this;
				}
				if( _fieldProcessingDivisions != null ) {
					if( _fieldProcessingDivisions.OID_Long == nOid ) {
						return _fieldProcessingDivisions;
					}
					returnValue = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalFindObject( nOid );
					if( returnValue != null ) {
						return returnValue;
					}
				}
				returnValue = OnInternalFindObject( nOid );
				return returnValue;
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( int nOid ) {
			return InternalFindObjectDeep( ( long ) nOid );
		}

		/// <summary>
		/// Same order as InternalFindObject, followed by the type reference. The type may be
		/// resolved through the coupler during the search and is then left cached in _fieldType.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( Int64 nOid ) {
			try {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				if( OID_Long == nOid ) {
					return this;
				}
				if( _fieldProcessingDivisions != null ) {
					if( _fieldProcessingDivisions.OID_Long == nOid ) {
						return _fieldProcessingDivisions;
					}
					returnValue = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalFindObjectDeep( nOid );
					if( returnValue != null ) {
						return returnValue;
					}
				}
				if( _fieldType == null && _fieldTypeId.IsLoaded ) {
					_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>( SessionInstance, _fieldTypeId );
				}
				if( _fieldType != null ) {
					if( _fieldType.OID_Long == nOid ) {
						return _fieldType;
					}
					returnValue = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldType ).InternalFindObjectDeep( nOid );
					if( returnValue != null ) {
						return returnValue;
					}
				}
				returnValue = OnInternalFindObjectDeep( nOid );
				return returnValue;
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( int nServerObjectId ) {
			return InternalFindServerObject( ( long ) nServerObjectId );
		}

		/// <summary>
		/// This feeder is not a server object itself, so the search starts with the divisions
		/// dictionary and then the type reference.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( Int64 nServerObjectId ) {
			try {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				if( _fieldProcessingDivisions != null ) {
					returnValue = ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalFindServerObject( nServerObjectId );
					if( returnValue != null ) {
						return returnValue;
					}
				}
				// The coupler's OID is compared before anything is resolved. The type object is
				// fetched only when it is the match.
				if( _fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId ) {
					if( _fieldType == null ) {
						_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>( SessionInstance, _fieldTypeId );
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType );
					return _fieldType;
				}
				returnValue = OnInternalFindServerObject( nServerObjectId );
				return returnValue;
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// The level is incremented once before descending. For example, a call with level 2 passes
		/// 3 to both children. Resource objects are skipped, and the type is visited only if it is
		/// already resolved, because this walk does not resolve it.
		/// </summary>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects ) {
			try {
				nHierarchyLevel++;
				if( _fieldProcessingDivisions != null && !_fieldProcessingDivisions.IsResourceObject ) {
					( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				if( _fieldType != null && !_fieldType.IsResourceObject ) {
					( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldType ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Adds this object first and then its non-resource, non-named children. As in the
		/// server-object walk, the type is included only when already resolved.
		/// </summary>
		public override void InternalGetChildSubObjects( List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects ) {
			try {
				childObjects.Add( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ) this );
				if( _fieldProcessingDivisions != null && !_fieldProcessingDivisions.IsResourceObject && !_fieldProcessingDivisions.IsNamedObject ) {
					( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalGetChildSubObjects( childObjects );
				}
				if( _fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject ) {
					( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldType ).InternalGetChildSubObjects( childObjects );
				}
				OnInternalGetChildSubObjects( childObjects );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override bool InternalIsReferencedInHierarchy( int nOid ) {
			return InternalIsReferencedInHierarchy( ( long ) nOid );
		}

		/// <summary>
		/// True when the OID is this object, the divisions dictionary or anything under it, or the
		/// type or anything under it. The type is checked only if already resolved, and the custom
		/// hook decides last.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy( Int64 nOid ) {
			try {
				if( OID_Long == nOid ) {
					return true;
				}
				if( _fieldProcessingDivisions != null ) {
					if( _fieldProcessingDivisions.OID_Long == nOid ) {
						return true;
					}
					if( ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldProcessingDivisions ).InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
				}
				if( _fieldType != null ) {
					if( _fieldType.OID_Long == nOid ) {
						return true;
					}
					if( ( ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject ) _fieldType ).InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception ex ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ProcessingFeeder.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
				throw;
			}
		}
	}
#endregion
}
