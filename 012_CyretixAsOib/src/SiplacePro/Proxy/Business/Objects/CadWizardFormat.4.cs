/*
 * Keeps a local copy of CAD import settings for one server object, such as placement list names,
 * rotation corrections, angle offsets, side orientation, delimiter handling and a component
 * folder. Each getter returns the cached field without contacting the server. Each setter first
 * compares against the cached value, then opens a TransactionScope on the shared SessionInstance
 * and runs a retry loop. The loop sends the value to the server channel keyed by OID_Long, records
 * the old value with RollbackManager, and only then updates the cache. The SessionInstance flags
 * IsServiceAlive and IsInitializing decide whether an attempt calls the server or first runs a
 * liveness check.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	public sealed partial class CadWizardFormat: ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
		/// <summary> 
		/// Name of a placement list associated with the topside of a board from an imported CAD file.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of a placement list associated with the topside of a board from an imported CAD file.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string TopName {
			// Reads only the locally cached field, so the value can be stale if the server object
			// was changed through another path since this proxy last stored it.
			get {
				return _fieldTopName;
			}

			set {
				// string.Equals(string) is an ordinal, case-sensitive comparison, so "Top" and
				// "top" count as different and cause a server write. A null value compares unequal
				// here and is passed on to the server.
				if (_fieldTopName.Equals(value)) {
					return;
				}

				// One scope wraps the whole retry loop, so repeated attempts belong to a single
				// transaction that is committed once, after the loop.
				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					// The loop header has no increment. The counter i advances only when it is
					// passed by ref to the ReliableChannelHelper calls below. The loop ends either
					// on the break after a successful write or when i reaches
					// MaxNumberOfRetryAttempts.
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							// While the session is initializing, the server call is attempted even
							// if the service is marked as not alive, so the liveness check is not
							// run during start-up.
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// The server write comes before the rollback entry and the cache
								// update. If this call throws, neither RollbackManager nor
								// _fieldTopName has been touched, and the local copy still matches
								// the last value the server accepted.
								this.GetChannel().set_TopName_Long(
									OID_Long: OID_Long,
									value: value
								);
								// The old value is read from the field as an argument here, before
								// the next statement overwrites it. This is what lets a rollback
								// restore the previous name.
								RollbackManager.Set(
									@object : _fieldTopName,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopName,
									toChange : this);
								_fieldTopName = value;
								// A completed round trip is treated as proof that the service is
								// reachable. Later setters then skip ForceCheckAlive and call the
								// channel directly.
								SessionInstance.IsServiceAlive = true;
								// Leaving the loop here prevents the same value from being sent
								// and recorded in RollbackManager a second time.
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  // Communication and socket failures are handed to the helper, which
							  // receives i by ref, so this is where a failed attempt can count
							  // toward the retry limit before the loop tries again.
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							// Any other exception is logged and rethrown with throw;, which keeps
							// the original stack trace. Leaving the using block this way skips
							// scope.Commit().
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string TopName: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					// Reached after a break, and also when the attempts run out without a
					// successful write. In that second case the field keeps its old value, yet the
					// scope is still committed.
					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides).
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides).")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string BottomName {
			get {
				return _fieldBottomName;
			}

			set {
				// Same ordinal comparison as TopName. Assigning the name already held makes no
				// server call and opens no transaction.
				if (_fieldBottomName.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the bottom list name. The write, rollback and cache steps
								// follow the same order as in TopName, for the same reason.
								this.GetChannel().set_BottomName_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldBottomName,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomName,
									toChange : this);
								_fieldBottomName = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string BottomName: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Corrective rotation required to translate placement list rotation values for the topside of a board imported via CAD file to SIPLACE Pro.
		/// </summary>
		[DefaultValue(RotationDirection.Counterclockwise)]
		[Documentation("Corrective rotation required to translate placement list rotation values for the topside of a board imported via CAD file to SIPLACE Pro.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public RotationDirection TopRotateDirection {
			// The DefaultValue attribute on this property is metadata only and does not initialise
			// the field. The getter returns whatever _fieldTopRotateDirection currently holds.
			get {
				return _fieldTopRotateDirection;
			}

			set {
				// Enum Equals compares the underlying numeric values. Setting Counterclockwise
				// when Counterclockwise is already cached returns here without a transaction.
				if (_fieldTopRotateDirection.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// The channel takes the direction as an int. The cast sends the
								// enum's underlying number, and it would pass a value outside the
								// defined members through unchanged.
								this.GetChannel().set_TopRotateDirection_Int_Long(
									OID_Long: OID_Long,
									value: (int)value
								);
								RollbackManager.Set(
									@object : _fieldTopRotateDirection,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopRotateDirection,
									toChange : this);
								_fieldTopRotateDirection = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection TopRotateDirection: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).
		/// </summary>
		[DefaultValue(RotationDirection.Clockwise)]
		[Documentation("Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public RotationDirection BottomRotateDirection {
			get {
				return _fieldBottomRotateDirection;
			}

			set {
				// Early return on an unchanged direction, the same as TopRotateDirection.
				if (_fieldBottomRotateDirection.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the bottom-side direction as its underlying int value. The
								// rollback entry afterwards keeps the enum-typed old value.
								this.GetChannel().set_BottomRotateDirection_Int_Long(
									OID_Long: OID_Long,
									value: (int)value
								);
								RollbackManager.Set(
									@object : _fieldBottomRotateDirection,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomRotateDirection,
									toChange : this);
								_fieldBottomRotateDirection = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection BottomRotateDirection: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Corrective angle in radians required to translate placement list data for the top side of a board imported via CAD file to SIPLACE Pro.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Corrective angle in radians required to translate placement list data for the top side of a board imported via CAD file to SIPLACE Pro.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double TopAngleOffset {
			get {
				return _fieldTopAngleOffset;
			}

			set {
				// double.Equals differs from == at two edges. NaN equals NaN here, so assigning
				// NaN over a cached NaN is skipped, and 0.0 equals -0.0, so switching between them
				// also makes no server call.
				if (_fieldTopAngleOffset.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// The value is already a double, so this cast changes nothing. The
								// offset is sent as it is.
								this.GetChannel().set_TopAngleOffset_Long(
									OID_Long: OID_Long,
									value: (double)value
								);
								RollbackManager.Set(
									@object : _fieldTopAngleOffset,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopAngleOffset,
									toChange : this);
								_fieldTopAngleOffset = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:double TopAngleOffset: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		///  BottomAngleOffset Property (ICadWizardFormat) Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) .
		/// </summary>
		[DefaultValue(0)]
		[Documentation("BottomAngleOffset Property (ICadWizardFormat) Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) .")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double BottomAngleOffset {
			get {
				return _fieldBottomAngleOffset;
			}

			set {
				// The comparison is exact and uses no tolerance. If the cache holds
				// 0.30000000000000004 (the result of 0.1 + 0.2) and the caller assigns 0.3, the
				// two differ and the value goes to the server.
				if (_fieldBottomAngleOffset.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the bottom offset unchanged. After success, the cache
								// holds exactly the double that was sent.
								this.GetChannel().set_BottomAngleOffset_Long(
									OID_Long: OID_Long,
									value: (double)value
								);
								RollbackManager.Set(
									@object : _fieldBottomAngleOffset,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomAngleOffset,
									toChange : this);
								_fieldBottomAngleOffset = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:double BottomAngleOffset: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int TopSideOrient {
			get {
				return _fieldTopSideOrient;
			}

			set {
				// Plain integer comparison. No range check happens on this side, so any int,
				// negative values included, is sent to the server when it differs from the cache.
				if (_fieldTopSideOrient.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Passes the int through as it is. Whether a given number is
								// accepted is decided by the server, and a rejection that raises
								// neither CommunicationException nor SocketException falls into
								// the general catch and is rethrown.
								this.GetChannel().set_TopSideOrient_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldTopSideOrient,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopSideOrient,
									toChange : this);
								_fieldTopSideOrient = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int TopSideOrient: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int BottomSideOrient {
			get {
				return _fieldBottomSideOrient;
			}

			set {
				// Unchanged values return early, the same as TopSideOrient, so repeating an
				// assignment costs no round trip.
				if (_fieldBottomSideOrient.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the bottom-side orientation number. The old number goes to
								// RollbackManager only after the server call returns.
								this.GetChannel().set_BottomSideOrient_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldBottomSideOrient,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomSideOrient,
									toChange : this);
								_fieldBottomSideOrient = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int BottomSideOrient: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Treat Consecutive Delimter As One. Default : false
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Treat Consecutive Delimter As One. Default : false")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool TCDAO {
			get {
				return _fieldTCDAO;
			}

			set {
				// A bool has only two states, so every assignment that gets past this check is a
				// toggle of the cached flag.
				if (_fieldTCDAO.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the flag itself. A successful call records the previous
								// flag for rollback, then stores the new one.
								this.GetChannel().set_TCDAO_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldTCDAO,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TCDAO,
									toChange : this);
								_fieldTCDAO = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:bool TCDAO: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Field delimiters are characters that enable parsing applications to separate data into necessary categories (e.g., fields).  Examine the CAD file to be imported before assigning a value.  Typically commas, semi-colons, and tabs are used for field-delimiting purposes.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("\t")]
		[Documentation("Field delimiters are characters that enable parsing applications to separate data into necessary categories (e.g., fields).  Examine the CAD file to be imported before assigning a value.  Typically commas, semi-colons, and tabs are used for field-delimiting purposes.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string FieldDelimiter {
			get {
				return _fieldFieldDelimiter;
			}

			set {
				// The default in the attribute is a single tab character. Because the comparison
				// is ordinal, "," and ", " count as different delimiters, and assigning a tab
				// while a tab is cached makes no server call.
				if (_fieldFieldDelimiter.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// The delimiter string is sent exactly as given, including any
								// whitespace or more than one character. It is not trimmed or
								// checked here.
								this.GetChannel().set_FieldDelimiter_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldFieldDelimiter,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_FieldDelimiter,
									toChange : this);
								_fieldFieldDelimiter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string FieldDelimiter: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}
 
		/// <summary> 
		/// Folder for storing components created during CAD file import.
		/// </summary>
		[RangeValue(1385)]
		[DefaultValue("")]
		[Documentation("Folder for storing components created during CAD file import.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string ComponentFolder {
			get {
				return _fieldComponentFolder;
			}

			set {
				// Folder names are compared ordinally, so "Parts" and "parts" differ and the
				// change is sent even where the server might treat them as the same folder.
				if (_fieldComponentFolder.Equals(value)) {
					return;
				}

				using ( TransactionScope scope = new TransactionScope(SessionInstance: SessionInstance)) {
					for( int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref i);
							} else {
								// Sends the folder string as given. This proxy does not check
								// whether the folder exists.
								this.GetChannel().set_ComponentFolder_Long(
									OID_Long: OID_Long,
									value: value
								);
								RollbackManager.Set(
									@object : _fieldComponentFolder,
									propId : Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentFolder,
									toChange : this);
								_fieldComponentFolder = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch( System.ServiceModel.CommunicationException communicationException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
						} catch( System.Net.Sockets.SocketException socketException) {
							  ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
						} catch( Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string ComponentFolder: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}
					}

					// Commits the single transaction that covers this folder change, whether the
					// loop ended in success or ran out of attempts.
					scope.Commit();
				}
			}
 		}
	}
}
