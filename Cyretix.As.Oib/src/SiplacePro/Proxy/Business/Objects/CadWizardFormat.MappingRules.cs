/*
 * Exposes settings of a server-side CAD wizard format object as properties of a client proxy, most
 * of them cached in local fields that the getters return directly. Each caching setter returns
 * early when the value is unchanged. Otherwise, inside a session TransactionScope and under
 * LockObject, it writes the value to the server through GetChannel() and retries communication and
 * socket failures up to SessionInstance.MaxNumberOfRetryAttempts. Only after the server call
 * returns does it record the old value with RollbackManager and update the field. MappingRules
 * resolves its coupled object lazily from a stored id, while TabDelimiter keeps no local copy and
 * reads and writes the server on every access.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	// ReSharper disable All

	/// <summary>
	///     Proxy class for server object type CadWizardFormat
	/// </summary>
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, Architecture.Interfaces.IUndo {
		#region properties

		/// <summary>
		///     Barcode 4 for placement data imported from a CAD file.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Barcode 4 for placement data imported from a CAD file.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Barcode4Pos {
			// Returns the cached field with no server round trip, so it shows the last value held
			// by this proxy rather than a fresh server value.
			get {
				return _fieldBarcode4Pos;
			}
			set {
				// Equal values return at once, so no transaction is opened, no server call is made
				// and no rollback entry is recorded; setting 3 when the field already holds 3 does
				// nothing.
				if (_fieldBarcode4Pos.Equals(value)) return;
				// The transaction wraps the whole retry loop, and Commit is reached only when the
				// loop exits without an exception.
				using (var transaction = new TransactionScope(SessionInstance)) {
					// Counts attempts against MaxNumberOfRetryAttempts; it is passed by ref to the
					// helper calls so they can advance it.
					int numberOfServerConnectTrails = 0;
					// Holding LockObject across all attempts keeps this setter's server write and
					// field update from interleaving with other locked accesses on the same proxy.
					lock (LockObject) {
						// If the attempts run out, the loop ends without reaching break, the field
						// keeps its old value and the commit below still runs.
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								// A service already known to be down is probed first, except while
								// the session is initializing, when the call goes straight to the
								// channel.
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// The server write comes first: if it throws, neither the
									// rollback record nor the field update below happens, so the
									// proxy never holds a value the server did not accept.
									GetChannel().set_Barcode4Pos_Long(OID_Long, value);
										// Records the previous value before it is overwritten,
										// keyed by this property's id and owner, so the change can
										// be undone.
										RollbackManager.Set(_fieldBarcode4Pos, PropertyId.CadWizardFormat_Barcode4Pos, this);
									_fieldBarcode4Pos = value;
									// A successful call marks the service alive, so later accesses
									// skip the alive check until the flag is cleared again.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								// Communication failures go to the helper together with the
								// attempt counter, and the loop tries again while attempts remain.
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								// Socket failures get the same treatment as communication
								// failures, so both count against the same retry limit.
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								// Any other exception is logged and rethrown with its stack trace
								// intact; it leaves both the loop and the using block, so Commit
								// is not called.
								Logger.DoLog("CadWizardFormat:int Barcode4Pos: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commits only after the lock has been released.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Barcode 5 for placement data imported from a CAD file.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Barcode 5 for placement data imported from a CAD file.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Barcode5Pos {
			get {
				return _fieldBarcode5Pos;
			}
			set {
				// An int compare decides the early return: writing 0 over the default 0 is
				// skipped, while any other pair of values goes to the server.
				if (_fieldBarcode5Pos.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// A failure in the channel call retries the whole attempt,
									// which is consistent because none of the later steps in this
									// block have run yet.
									GetChannel().set_Barcode5Pos_Long(OID_Long, value);
										RollbackManager.Set(_fieldBarcode5Pos, PropertyId.CadWizardFormat_Barcode5Pos, this);
									_fieldBarcode5Pos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:int Barcode5Pos: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Runs whether the value was stored or every attempt failed, because the loop
					// gives no signal of which case happened.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Barcode 6 for placement data imported from a CAD file.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Barcode 6 for placement data imported from a CAD file.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Barcode6Pos {
			get {
				return _fieldBarcode6Pos;
			}
			set {
				// The early return also means a repeated assignment inside an undo or a UI refresh
				// causes no traffic.
				if (_fieldBarcode6Pos.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// The channel call takes this proxy's OID_Long, which
									// identifies the server object the value belongs to.
									GetChannel().set_Barcode6Pos_Long(OID_Long, value);
										RollbackManager.Set(_fieldBarcode6Pos, PropertyId.CadWizardFormat_Barcode6Pos, this);
									_fieldBarcode6Pos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:int Barcode6Pos: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Used to store the position of the transparent column in an ASCII Centroid CAD file.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Used to store the position of the transparent column in an ASCII Centroid CAD file.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int TransparentPos {
			get {
				return _fieldTransparentPos;
			}
			set {
				// Identical no-op check to the other int positions; only a changed column position
				// reaches the server.
				if (_fieldTransparentPos.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// Server first, then rollback record, then field, the same
									// order as in every caching setter, so a failed write leaves
									// the cache untouched.
									GetChannel().set_TransparentPos_Long(OID_Long, value);
										RollbackManager.Set(_fieldTransparentPos, PropertyId.CadWizardFormat_TransparentPos, this);
									_fieldTransparentPos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:int TransparentPos: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commits the session transaction after the locked retry loop, matching the
					// other setters.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Position of the mapping data.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Position of the mapping data.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MappingDataPos {
			get {
				return _fieldMappingDataPos;
			}
			set {
				// Skips the round trip when the position is unchanged.
				if (_fieldMappingDataPos.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// The same attempt sequence as the other int properties, with
									// its own property id for the rollback record.
									GetChannel().set_MappingDataPos_Long(OID_Long, value);
										RollbackManager.Set(_fieldMappingDataPos, PropertyId.CadWizardFormat_MappingDataPos, this);
									_fieldMappingDataPos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:int MappingDataPos: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and
		///     component shapes in SIPLACE Pro.
		/// </summary>
		[Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public CadImportMappingRule MappingRules {
			// Resolves the coupled object lazily: the first read after the id is known creates or
			// fetches the proxy, and later reads return that cached instance.
			get {
				try {
					if (_fieldMappingRules == null) {
						// With no loaded id there is nothing to resolve and the getter returns
						// null.
						if (_fieldMappingRulesId.IsLoaded) {
							// Builds the object from the stored coupler id within this session and
							// caches it in the field for later reads.
							_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
						}
					}
					return _fieldMappingRules;
				}
				catch (Exception ex) {
					// Resolution errors are logged and rethrown unchanged to the caller.
					Logger.DoLog("CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set {
				// Returns early only when a resolved object equal to the new one is already
				// cached; with an id loaded but not yet resolved, the check does not apply and the
				// write goes ahead.
				if (_fieldMappingRules != null && _fieldMappingRules.Equals(value)) return;
				// Assigning null when no reference is stored has nothing to clear, so it returns
				// without a server call.
				if (_fieldMappingRulesId.IsLoaded == false && value == null) return;
				// Runs before any transaction opens, so an exception here leaves nothing to
				// commit.
				ValidateObjectSessionInstances(value);
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// The two branches use different channel methods: one sets the
									// reference to the new object's id, the other clears it with
									// an empty nullable.
									if (value != null) {
										GetChannel().set_MappingRulesRef_Long(OID_Long, value.OID_Long);
										// Keeps the stored id in step with the server, so a later
										// getter call after the cache is cleared resolves the same
										// object.
										_fieldMappingRulesId.SetOID(value.OID_Long, SessionInstance);
										// The rollback record holds the previously cached object,
										// not the id.
										RollbackManager.Set(_fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);
										_fieldMappingRules = value;
									}
									else {
										GetChannel().set_MappingRules_Long(OID_Long, new Nullable<long>());
										// An id of 0 marks the reference as cleared on the client
										// side.
										_fieldMappingRulesId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);
										// Clearing the cache together with the id makes the getter
										// return null until a new reference is set.
										_fieldMappingRules = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Top offset X
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Top offset X")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TopOffsetX {
			get {
				return _fieldTopOffsetX;
			}
			set {
				// double.Equals treats NaN as equal to NaN, so repeating NaN is skipped just like
				// repeating a number such as 1.5.
				if (_fieldTopOffsetX.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// Sends the exact double to the server; no rounding or range
									// check is applied on the client.
									GetChannel().set_TopOffsetX_Long(OID_Long, value);
										RollbackManager.Set(_fieldTopOffsetX, PropertyId.CadWizardFormat_TopOffsetX, this);
									_fieldTopOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:double TopOffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Top offfset Y
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Top offfset Y")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TopOffsetY {
			get {
				return _fieldTopOffsetY;
			}
			set {
				// Same NaN-aware equality as TopOffsetX, so the X and Y offsets behave alike.
				if (_fieldTopOffsetY.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// Written independently of TopOffsetX, each in its own
									// transaction, so setting both offsets takes two server calls.
									GetChannel().set_TopOffsetY_Long(OID_Long, value);
										RollbackManager.Set(_fieldTopOffsetY, PropertyId.CadWizardFormat_TopOffsetY, this);
									_fieldTopOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:double TopOffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Use recursion to match components.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Use recursion to match components.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool MatchComponentsRecursively {
			get {
				return _fieldMatchComponentsRecursively;
			}
			set {
				// Writing false over the default false returns at once without contacting the
				// server.
				if (_fieldMatchComponentsRecursively.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// Only after this call returns is the flag's old value
									// recorded and the field changed.
									GetChannel().set_MatchComponentsRecursively_Long(OID_Long, value);
										RollbackManager.Set(_fieldMatchComponentsRecursively, PropertyId.CadWizardFormat_MatchComponentsRecursively, this);
									_fieldMatchComponentsRecursively = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:bool MatchComponentsRecursively: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		///     Use recursion to match component shapes.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Use recursion to match component shapes.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool MatchComponentShapesRecursively {
			get {
				return _fieldMatchComponentShapesRecursively;
			}
			set {
				// A bool compare: only a real toggle opens a transaction.
				if (_fieldMatchComponentShapesRecursively.Equals(value)) return;
				using (var transaction = new TransactionScope(SessionInstance)) {
					int numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								}
								else {
									// Mirrors MatchComponentsRecursively but targets the
									// shape-matching flag on the server.
									GetChannel().set_MatchComponentShapesRecursively_Long(OID_Long, value);
										RollbackManager.Set(_fieldMatchComponentShapesRecursively, PropertyId.CadWizardFormat_MatchComponentShapesRecursively, this);
									_fieldMatchComponentShapesRecursively = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							}
							catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:bool MatchComponentShapesRecursively: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commits after the locked loop, as in every setter of this class.
					transaction.Commit();
				}
			}
		}
		
		
		/// <summary>
		/// Marked Model(false) and backed by no field: each read and write goes to the server, and
		/// nothing is cached or handed to RollbackManager.
		/// </summary>
		[Model(false)]
		public bool TabDelimiter {
			get {
				// Stays false when the session is missing or every attempt fails, so a false
				// result cannot tell a real false from an unreached server.
				var ret = false;
				var numberOfServerConnectTrails = 0;
				// Without a session nothing is attempted and false is returned; a read opens no
				// transaction.
				if (SessionInstance != null) {
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								} else {
									// The server's answer is returned directly, and the next read
									// fetches it again.
									ret = GetChannel().get_TabDelimiter_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							} catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							} catch (Exception ex) {
								// Non-communication errors on read are logged and rethrown, ending
								// the getter.
								Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return ret;
			}
			// Unlike the caching setters there is no equality check, so writing the current value
			// still makes a server call.
			set {
				using (var transaction = new TransactionScope(SessionInstance)) {
					var numberOfServerConnectTrails = 0;
					lock (LockObject) {
						while (numberOfServerConnectTrails < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfServerConnectTrails);
								} else {
									// Only the server changes here; there is no local field to
									// update and no rollback record is made.
									GetChannel().set_TabDelimiter_Long(OID_Long,value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							} catch (System.Net.Sockets.SocketException ex) {
								ReliableChannelHelper.HandleCommunicationError(ref numberOfServerConnectTrails, ex, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commits even when no attempt reached the server, as in the other setters.
					transaction.Commit();
				}
			}
		}
		#endregion
	}

	// ReSharper restore All
}
