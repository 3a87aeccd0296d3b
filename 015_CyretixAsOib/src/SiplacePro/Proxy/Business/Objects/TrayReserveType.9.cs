/*
 * Reads and writes the attributes of one tray reserve position by forwarding every member to a
 * remote service channel, identifying the object by OID_Long. Each member runs the same guarded
 * call pattern: it opens a logging context scope, takes LockObject, and loops while the attempt
 * counter is below SessionInstance.MaxNumberOfRetryAttempts. On each pass it either runs a
 * liveness check, when the session is neither alive nor initializing, or makes the channel call,
 * marks the session alive and leaves the loop. Communication and socket errors go to
 * ReliableChannelHelper, which gets the counter by ref; other errors are logged and rethrown.
 * Writes run inside a TransactionScope that commits after the loop, and the two receptacle index
 * properties also keep a local cached value.
 */
using System;
using System.Collections;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.ModuleContext;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServiceExceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Customer;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// A tray reserve position type describes a single reserve position of a tray.
	/// </summary>
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
		#region Stub implementations

		/// <summary>
		/// Returns a string Array of the available Tray Feeders
		/// </summary>
		[Documentation("Returns a string Array of the available Tray Feeders"),
		Model(false)]
		public ArrayList TrayFeederListShortName {	
			// Every call goes to the server; nothing is cached. The result is null when
			// SessionInstance is null or when the attempt limit is reached before a call succeeds.
			get {			
				// The scope label identifies this accessor in log output for the duration of the
				// call.
				using ( new Log4NetRuntimeContextScope( "get_System.Collections.ArrayList TrayFeederListShortName" ) )
				{
					// Stays null unless a channel call completes, so a caller cannot tell "no
					// session" from "no successful call".
					ArrayList retValue = default(ArrayList);
					int ServerCommunicationAttemptCounter = 0;
					// Without a session the loop is skipped and no server contact is made.
					if (SessionInstance != null) {
						// The lock keeps this object's channel use one call at a time across all
						// members that share LockObject, including the retry loop's liveness
						// checks.
						lock (LockObject) {
							// The loop variable changes only through the ref parameter passed to
							// the helper calls below. The successful branch exits with break
							// rather than by counting up.
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									// A session that is initializing is allowed to call the
									// channel even when it is not flagged alive, so startup
									// traffic is not blocked by the liveness check.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										// The liveness check gets the counter by ref, so it
										// decides how much a failed or dead-session pass uses of
										// the retry budget.
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										retValue = GetChannel().get_TrayFeederListShortName_Long(OID_Long);
										// Flags the session as alive after a successful round
										// trip, so the next member call skips the liveness check.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									// Transport failures do not escape. The helper gets the
									// counter and the session and may change both before the loop
									// tests the limit again.
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									// Any non-transport exception ends the loop. It is logged
									// under the member name and rethrown as is, and the lock is
									// released on the way out.
									Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederListShortName: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					// Returns the server value, or the null default described above.
					return retValue;
				}
			}
		}

		/// <summary>
		/// Get the default feeder short name
		/// </summary>
		[Documentation("Get the default feeder short name"),
		Model(false)]
		public string DefaultFeederShortName {	
			// Same guarded read as the feeder list. It returns null when there is no session or no
			// successful call.
			get {			
				using ( new Log4NetRuntimeContextScope( "get_string DefaultFeederShortName" ) )
				{
					string retValue = default(string);
					int ServerCommunicationAttemptCounter = 0;
					if (SessionInstance != null) {
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The getter has no local copy, so it always shows the
										// server's current value, including changes made by
										// others.
										retValue = GetChannel().get_DefaultFeederShortName_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					// Returns the server string or the null default.
					return retValue;
				}
			}

			// Unlike the getter, this setter does not check SessionInstance for null. The session
			// is used both to build the transaction and to read the retry limit.
			set {				
				using ( new Log4NetRuntimeContextScope( "set_string DefaultFeederShortName" ) )
				{
					// The transaction wraps the whole retry loop. Commit is reached only when the
					// loop ends without an exception, because a thrown exception leaves the using
					// block first.
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The value is sent unchanged, with no local check for
										// equality, so every assignment causes a server round
										// trip.
										GetChannel().set_DefaultFeederShortName_Long(OID_Long, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Runs after the loop exits, whether it exited through break or through
						// the counter reaching the limit.
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Same read pattern as DefaultFeederShortName, using the full-name channel accessors.
		/// </summary>
		[Model(false)]
		public string DefaultFeederName {	
			get {			
				using ( new Log4NetRuntimeContextScope( "get_string DefaultFeederName" ) )
				{
					string retValue = default(string);
					int ServerCommunicationAttemptCounter = 0;
					if (SessionInstance != null) {
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// Read from the server on every access, with no caching.
										retValue = GetChannel().get_DefaultFeederName_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return retValue;
				}
			}

			// The write mirrors the DefaultFeederShortName setter: a transaction around the
			// guarded call, then a commit.
			set {				
				using ( new Log4NetRuntimeContextScope( "set_string DefaultFeederName" ) )
				{
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// Sends the value as given. A null or empty string is
										// forwarded without checks.
										GetChannel().set_DefaultFeederName_Long(OID_Long, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits after the loop, the same as the other setters.
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Pickup Column of Receptacle
		/// </summary>
		[Documentation("Pickup Column of Receptacle"),
		Model(true),
		System.ComponentModel.DefaultValue(1)]
		public int NIndexFirstReceptacle{	
			// Among the properties here, only this one and MIndexFirstReceptacle keep a local
			// copy. The setter controls when that copy and the server are updated.
			set { 
				using ( new Log4NetRuntimeContextScope( "set_int NIndexFirstReceptacle" ) )
				{
					// Setters on resource objects are ignored. A warning is logged and nothing is
					// sent or cached.
					if ( IsResourceObject )
					{
						//e.g. vendor type, SiPlace resource type           
						Logger.DoLog("TrayReserveType.NIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
						return;
					}
                              
					// Assigning the current cached value returns early, so no transaction is
					// opened and no rollback entry is recorded.
					if (_fieldNIndexFirstReceptacle.Equals(value))
					{
						return;
					}
					
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The server is updated first. If this call throws, the
										// cached field and the rollback record stay untouched.
										GetChannel().set_NIndexFirstReceptacle_Long(OID_Long, value);
										// Records the old cached value under this property's id
										// before it is overwritten. If this moved below the
										// assignment, the recorded value would already be the new
										// one.
										RollbackManager.Set(_fieldNIndexFirstReceptacle, PropertyId.TrayReserveType_NIndexFirstReceptacle, this);
										// The cache changes only after a successful server write,
										// so the getter matches what was last confirmed.
										_fieldNIndexFirstReceptacle = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:int NIndexFirstReceptacle: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits after the loop ends without an exception.
						transaction.Commit();
					}
				}
			}	

			get {		
				// Returns the cached field with no server call. A change made on the server
				// through another path is not seen here.
				return _fieldNIndexFirstReceptacle;
			}
		}

		/// <summary>
		/// Pickup Row of Receptacle
		/// </summary>
		[Documentation("Pickup Row of Receptacle"),
		Model(true),
		System.ComponentModel.DefaultValue(1)]
		public int MIndexFirstReceptacle{	
			// Same cached write pattern as NIndexFirstReceptacle, for the row index.
			set { 
				using ( new Log4NetRuntimeContextScope( "set_int MIndexFirstReceptacle" ) )
				{
					if ( IsResourceObject )
					{
						//e.g. vendor type, SiPlace resource type           
						Logger.DoLog("TrayReserveType.MIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
						return;
					}
                              
					// Assigning an equal value returns early, with no server call and no rollback
					// entry.
					if (_fieldMIndexFirstReceptacle.Equals(value))
					{
						return;
					}
					
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										GetChannel().set_MIndexFirstReceptacle_Long(OID_Long, value);
										RollbackManager.Set(_fieldMIndexFirstReceptacle, PropertyId.TrayReserveType_MIndexFirstReceptacle, this);
										_fieldMIndexFirstReceptacle = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:int MIndexFirstReceptacle: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}	

			get {		
				// Served from the local cache only.
				return _fieldMIndexFirstReceptacle;
			}
		}

		[Model(false)]
		public bool IsFlipChipWafer {	
			// A read-only flag fetched from the server each time. It is false when there is no
			// session or no successful call.
			get {			
				using ( new Log4NetRuntimeContextScope( "get_bool IsFlipChipWafer" ) )
				{
					bool retValue = default(bool);
					int ServerCommunicationAttemptCounter = 0;
					if (SessionInstance != null) {
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The server result is taken as is, with no local
										// interpretation.
										retValue = GetChannel().get_IsFlipChipWafer_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:bool IsFlipChipWafer: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return retValue;
				}
			}
		}

		[Model(false)]
		public ProxyBizTypes.TrayReserveTypeFormat  ReserveFormat {	
			// A read-only enum fetched from the server each time.
			get {			
				using ( new Log4NetRuntimeContextScope( "get_ProxyBizTypes.TrayReserveTypeFormat ReserveFormat" ) )
				{
					// Starts at Undefined rather than the enum's zero value, so a missing session
					// or an exhausted loop returns Undefined.
					ProxyBizTypes.TrayReserveTypeFormat retValue = ProxyBizTypes.TrayReserveTypeFormat.Undefined;
					int ServerCommunicationAttemptCounter = 0;
					if (SessionInstance != null) {
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The service returns an int, and the cast keeps it as is.
										// For example, a number with no named member still becomes
										// a TrayReserveTypeFormat holding that number.
										retValue = (ProxyBizTypes.TrayReserveTypeFormat)GetChannel().get_ReserveFormat_Int_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								} catch (Exception ex) {
									Logger.DoLog("TrayReserveType:ProxyBizTypes.TrayReserveTypeFormat ReserveFormat: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return retValue;
				}
			}
		}

		/// <summary>
		/// Check if specified Setting applies for the feeders contained in this tray reserve
		/// </summary>
		public bool IsFeederSettingSupported(ProxyBizTypes.SupportedFeederSetting setting)
		{
			// The outer try catches everything the loop lets through, so non-transport errors are
			// logged at method level instead of inside the loop.
			using ( new Log4NetRuntimeContextScope( "IsFeederSettingSupported_Int_Long" ) )
			{
				try {
											// The enum travels over the channel as its integer
											// value.
											int settingAsInt = (int)(setting);
					bool retValue = default(bool);
					int ServerCommunicationAttemptCounter = 0;
					lock (LockObject) {
						// This loop reads SessionInstance with no null guard before it.
						while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
								} else {
									// Asks the server whether the setting applies to this
									// reserve's feeders. The answer is false when the attempt
									// limit is reached first.
									retValue = GetChannel().IsFeederSettingSupported_Int_Long(OID_Long, settingAsInt);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch(System.ServiceModel.CommunicationException CommunicationEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
							} catch(System.Net.Sockets.SocketException SocketEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
							}
						}
					}
					// Returns the server answer or the false default.
					return retValue;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.IsFeederSettingSupported_Int(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns the size.
		/// </summary>
		public void GetSize(out double pdX, out double pdY)
		{
			// Returns two values through out parameters, filled from locals after the loop.
			using ( new Log4NetRuntimeContextScope( "GetSize_Long" ) )
			{
				try {
					// The channel writes into these locals, not straight into the caller's out
					// parameters.
					System.Double x= default(double);
					System.Double y= default(double);
					// C# requires out parameters to be assigned before any return. Zero is what
					// the caller gets when no call succeeds.
					pdX = default(double);
					pdY = default(double);
					int ServerCommunicationAttemptCounter = 0;
					lock (LockObject) {
						while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
								} else {
									// One round trip returns both dimensions, so they come from
									// the same server state.
									GetChannel().GetSize_Long(OID_Long, out x, out y);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch(System.ServiceModel.CommunicationException CommunicationEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
							} catch(System.Net.Sockets.SocketException SocketEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
							}
						}
					}
					// Copies the results out only after the lock is released. If the limit was
					// reached first, both stay 0.
					pdX = (double)x;
					pdY = (double)y;
					return;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Sets the size.
		/// </summary>
		public void SetSize(double dX, double dY)
		{
			// Sends both dimensions in one transactional call, then runs the business rule hook.
			using ( new Log4NetRuntimeContextScope( "SetSize_Long" ) )
			{
				try {
										// The casts keep the values unchanged; they are passed to
										// the channel under separate names.
										System.Double xAsDouble = (double)(dX);
										System.Double yAsDouble = (double)(dY);
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The width and height are written together, so the server
										// never holds half an update from this call.
										GetChannel().SetSize_Long(OID_Long, xAsDouble, yAsDouble);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								}
							}
						}
						transaction.Commit();
					}
					// Gets the caller's original arguments and runs only when nothing above threw,
					// after the commit.
					OnSetSizeBusinessRuleCheck(dX, dY);
					return;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.SetSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns position offset of center of deck (i.e. zero point) in relation to center of tray-reserve in world coordinates.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY)
		{
			// Same out-parameter pattern as GetSize, for the deck zero-point offset relative to
			// the reserve center.
			using ( new Log4NetRuntimeContextScope( "GetOffsetZeroPoint_Long" ) )
			{
				try {
					System.Double x= default(double);
					System.Double y= default(double);
					// Both outputs default to 0 so the method can return even if no call succeeds.
					pdX = default(double);
					pdY = default(double);
					int ServerCommunicationAttemptCounter = 0;
					lock (LockObject) {
						while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
								} else {
									// Both offset components come from a single server call.
									GetChannel().GetOffsetZeroPoint_Long(OID_Long, out x, out y);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch(System.ServiceModel.CommunicationException CommunicationEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
							} catch(System.Net.Sockets.SocketException SocketEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
							}
						}
					}
					// Returns 0,0 when the loop ended without a successful call.
					pdX = (double)x;
					pdY = (double)y;
					return;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Sets position offset of center of deck (i.e. zero point) in relation to center of tray-reserve in world coordinates.
		/// </summary>
		public void SetOffsetZeroPoint(double dX, double dY)
		{
			// Transactional write of both offset components, followed by the offset rule hook.
			using ( new Log4NetRuntimeContextScope( "SetOffsetZeroPoint_Long" ) )
			{
				try {
										System.Double xAsDouble = (double)(dX);
										System.Double yAsDouble = (double)(dY);
					using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
						int ServerCommunicationAttemptCounter = 0;
						lock (LockObject) {
							while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
									} else {
										// The two offsets are sent together in one call.
										GetChannel().SetOffsetZeroPoint_Long(OID_Long, xAsDouble, yAsDouble);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch(System.ServiceModel.CommunicationException CommunicationEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
								} catch(System.Net.Sockets.SocketException SocketEx) {
									ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
								}
							}
						}
						// Commits after the retry loop ends without an exception.
						transaction.Commit();
					}
					// Runs after the commit with the caller's values. An exception here is logged
					// and rethrown, but the committed write is not undone in this method.
					OnSetOffsetZeroPointBusinessRuleCheck(dX, dY);
					return;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Recaluclate margins to neighbor reserve positions.
		/// </summary>
		public void CalculateMargins()
		{
			// Asks the server to recompute this reserve's margins to its neighbors. No value is
			// returned.
			using ( new Log4NetRuntimeContextScope( "CalculateMargins_Long" ) )
			{
				try {
					int ServerCommunicationAttemptCounter = 0;
					lock (LockObject) {
						while(ServerCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ServerCommunicationAttemptCounter);
								} else {
									// Unlike the setters, this call does not open a
									// TransactionScope, so its server-side effect is not tied to a
									// commit step here.
									GetChannel().CalculateMargins_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch(System.ServiceModel.CommunicationException CommunicationEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, CommunicationEx, SessionInstance);
							} catch(System.Net.Sockets.SocketException SocketEx) {
								ReliableChannelHelper.HandleCommunicationError(ref ServerCommunicationAttemptCounter, SocketEx, SessionInstance);
							}
						}
					}
					// Returns normally even when the attempt limit was reached without the server
					// call being made.
					return;
				} catch (Exception ex) {
					Logger.DoLog("TrayReserveType.CalculateMargins(): Got exception!", Logger.LogLevel.Error, ex);
					// Rethrows after logging, so callers see the original exception and stack.
					throw;
				}
			}
		}
#endregion
	}
}
