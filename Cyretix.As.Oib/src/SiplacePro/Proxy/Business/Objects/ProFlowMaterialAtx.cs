/*
 * Keeps a client-side copy of one material record that lives under a parent object: three print
 * speeds, a cleaning interval, an owned kneading sub-object, and a reference to a cleaning profile
 * that is resolved only when needed. Construction and Reload fetch data over a service channel and
 * hand it to LoadData, which fills the fields and registers the object in the session's object
 * cache. Each setter sends the change to the server first, then records the old value with the
 * rollback manager and updates the local field, all inside a transaction scope; Undo later swaps a
 * recorded value back in. Create, update and delete notifications change fields without any server
 * call. The lookup and hierarchy methods walk this object, the kneading child and the cleaning
 * profile.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using SiplaceProCommonData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using SiplaceProCommonContract = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using SiplaceProProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using SiplaceProProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging; 

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable together with IDeserializationCallback, so that after deserialization the
	/// object can reattach itself to a session and to its cache before anyone uses it.
	/// </summary>
	[Serializable()]
	public sealed class ProFlowMaterialAtx
	: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
	, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
	, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// The order matters here. The session must be set first, because the cache registration on
		/// the next lines reads _session. Parent links are restored only after the object is back
		/// in the cache.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
		{
			// Takes whatever session is currently flagged for deserialization. If none is set,
			// _session stays null and the cache step below is skipped.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by the long OID.
			// LoadData applies the same rule, so a deserialized resource ends up in the cache
			// exactly as a loaded one would.
			if ((_session != null) && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			SetParentsAfterDeserialization();
		}

		//*******************************
		// SERVER INSTANCE VARIABLES
		//*******************************

		private ProFlowKneading _fieldKneading = null;

		/// <summary>
		/// These starting values match the DefaultValue attributes on the properties (2, 300, 100).
		/// They stay in effect only for objects that are built without data; LoadData and update
		/// notifications overwrite them.
		/// </summary>
		private int _fieldMinPrintSpeed = 2;
		private int _fieldMaxPrintSpeed = 300;
		private int _fieldNominalPrintSpeed = 100;
		/// <summary>
		/// Holds only the OID of the referenced cleaning profile, not the object. It is readonly
		/// and changed in place through SetOID, and OID 0 is written when the reference is cleared.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldCleanAfterDowntimeId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// Resolved instance for the coupler above. Null means either no reference or not resolved
		/// yet; the getter and the lookup methods fill it from the coupler on demand.
		/// </summary>
		private PrinterCleaningProfile _fieldCleanAfterDowntime = null;
		/// <summary>
		/// Default 15 matches the property's DefaultValue; the declared range for it is 0 to 120.
		/// </summary>
		private int _fieldCleanAfterDowntimeInterval = 15;


		//*******************************
		// CONSTRUCTORS AND DESTRUCTORS
		//*******************************

		/// <summary>
		/// ProFlowMaterialAtx constructor that takes no parameters.
		/// Should generally not be used as it only works when connecting to one SPI adapter.
		/// Use the other constructor which takes an instance of a Proxy.Architecture.Objects.Session object.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProFlowMaterialAtx(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProFlowMaterialAtx() {
			// Uses the base's parameterless constructor, so SessionInstance is whatever the base
			// supplies. The data is created on the server through the channel's Create call.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("ProFlowMaterialAtx()")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx()");
				}
				// Counts failed attempts. It is passed by ref to the helper methods, which decide
				// how far it advances; the loop stops once it reaches the session's
				// MaxNumberOfRetryAttempts.
				int numberOfRetryAttempts = 0;
				// The lock is held across every retry, so no other member that locks LockObject
				// can run while the server is unreachable.
				lock (LockObject) {
					// If the count reaches the maximum, the loop simply ends; no exception is
					// raised by the loop itself.
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							// While the session thinks the service is down and is not
							// initializing, a liveness check runs instead of the real call. During
							// initialization the call goes ahead even if the service is not marked
							// alive.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							} else {
								// Create returns the new object's data, and LoadData fills this
								// instance from it. The service is marked alive only after that
								// succeeds.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (CommunicationException cEx) {
							// Communication and socket errors go to the helper, which updates the
							// retry count. Any other exception is logged and rethrown at once,
							// without a retry.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
						} catch (System.Net.Sockets.SocketException sEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("ProFlowMaterialAtx(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// ProFlowMaterialAtx constructor that takes one parameter.
		/// Should be used if you are connecting to more than one adapter.
		/// </summary>
		public ProFlowMaterialAtx(ProxyArch.Objects.Session session)
		: base(session)
		{
			// Same create-and-retry sequence as the parameterless constructor, but bound to the
			// session given to the base.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("ProFlowMaterialAtx(ProxyArch.Session session)")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx()");
				}
				int numberOfRetryAttempts = 0;
				lock (LockObject) {
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							} else {
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (CommunicationException cEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
						} catch (System.Net.Sockets.SocketException sEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("ProFlowMaterialAtx(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

    /// <summary>
    /// ProFlowMaterialAtx constructor that takes three parameters.
    /// </summary>
		internal ProFlowMaterialAtx(SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
		: base(session)
		{
			// Builds the object from data already received, so no channel call is made. The parent
			// is set first, then the data is loaded, then the object is registered in the
			// sub-object cache under that parent. The first SetParent flag is true here, while the
			// other internal constructors pass false.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

    /// <summary>
    /// ProFlowMaterialAtx constructor that takes four parameters.
    /// </summary>
		internal ProFlowMaterialAtx(SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is stored after loading. OnUpdatedAssociation later sends this value to the
			// server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification rather than from data. The base receives the
		/// notification; this constructor sets the object type and applies any embedded field
		/// updates.
		/// </summary>
		internal ProFlowMaterialAtx(ProxyArch.Interfaces.IObject parent, SiplaceProCommonData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
		: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.ProFlowMaterialAtx);
			// An embedded update is applied through ProcessUpdateNotification, the same path used
			// for live updates. Without one, the fields keep their initializer defaults.
			if (notificationCreate.NotificationUpdate != null) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marks the object as loaded even though LoadData never ran. For a resource object,
			// later LoadData calls then return immediately.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an empty sub-object with no data and no notification. The fields keep 2, 300, 100
		/// and 15, and there is no kneading child until a notification or LoadData supplies one.
		/// </summary>
		internal ProFlowMaterialAtx(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.ProFlowMaterialAtx);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		//*******************************
		// GENERIC OBJECT METHODS
		//*******************************

		internal override void LoadDataFromBase(SiplaceProCommonData.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type makes the cast yield null, so the call does nothing rather
			// than throw.
			SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx objData = data as SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx;
			if (objData != null)
				LoadData(objData);
		}

		/// <summary>
		/// Runs entirely under LockObject. It is called from the constructors, Reload and
		/// LoadDataFromBase, and the kneading child is reloaded through its own LoadData.
		/// </summary>
		internal void LoadData(SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx data)
		{
			lock (LockObject) {

				// A resource object is loaded only once. After that, LoadData and therefore Reload
				// leave its fields untouched.
				if (IsLoaded && IsResourceObject)
					return;
				Logger.DoLog("Loading ProFlowMaterialAtx with OID: {0}", data.OID_Long);

			// IsLoaded stays false for the whole load and becomes true only if every step below
			// finishes without an exception.
			IsLoaded = false;

			// A negative OID that appears in the session's MapOids is replaced by its mapped
			// value, and the incoming data object is rewritten too. For example, -5 mapped to 1234
			// leads to SetOid(1234). A negative OID with no entry is kept as is.
			if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			SetOid(data.OID_Long);

			base.LoadData(data);

			// Registered as newly created under the final OID, so the mapping step above has to
			// come first.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

			_fieldMinPrintSpeed = data.MinPrintSpeed;
			_fieldMaxPrintSpeed = data.MaxPrintSpeed;
			_fieldNominalPrintSpeed = data.NominalPrintSpeed;
			_fieldCleanAfterDowntimeInterval = data.CleanAfterDowntimeInterval;
			// A null Kneading in the data removes the child; see the else branch.
			if (data.Kneading != null) {
				// The existing child is reused and reloaded when both OID and object type match,
				// so references already handed out stay valid. Otherwise the session's helper gets
				// or creates an instance, with this object as parent under the kneading
				// association.
				if (_fieldKneading != null && _fieldKneading.OID_Long == data.Kneading.OID_Long && (int)_fieldKneading.ObjectType == data.Kneading.ObjectType_Int) {
					_fieldKneading.LoadData(data.Kneading);
				} else {
					_fieldKneading = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<SiplaceProCommonData.Business.Objects.ProFlowKneading, ProFlowKneading>
						( SessionInstance
						, data.Kneading
						, this
						, ProxyTypes.AssociationId.ProFlowMaterialAtx_m_spKneading
						, false
						);
				}
			} else {
				_fieldKneading = null;
			}
			// Only the referenced OID is taken from the data. The cached instance is dropped, so
			// the next access resolves the profile again from the new OID.
			_fieldCleanAfterDowntimeId.SetOID(data.CleanAfterDowntime_Long, SessionInstance);
			_fieldCleanAfterDowntime = null;

			// A resource object is also put into the static cache, matching the rule in
			// OnDeserialization.
			if (IsResourceObject)
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

			UpdateObjectType(ProxyTypes.ObjectType.ProFlowMaterialAtx);

			// The completion hook runs while IsLoaded is still false.
			OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		//*******************************
		// RELOAD
		//*******************************
		public override void Reload() {
			// Fetches fresh data by OID, parent ID and server object ID, using the same retry
			// scheme as the constructors. For a resource object that is already loaded, LoadData
			// ignores the result.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("Reload")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx.Reload()");
				}
				int numberOfRetryAttempts = 0;
				lock (LockObject) {
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							} else {
								SiplaceProCommonData.Business.Objects.ProFlowMaterialAtx data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (CommunicationException cEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
						} catch (System.Net.Sockets.SocketException sEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("ProFlowMaterialAtx.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		//*******************************
		// PROPERTIES
		//*******************************
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)	
		, TypeConverter(typeof(ExpandableObjectConverter))	
		]
		public ProFlowKneading Kneading
		{
			// This is a one/n to one relationship
			get
			{
				// Read-only. The child changes only through LoadData, create, update and delete
				// notifications.
				return _fieldKneading;
			}
		}

		/// <summary>
		/// RangeValue 2 to 300 is metadata only; the setter sends whatever value it is given.
		/// </summary>
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)	
		, DefaultValue(2)	
		, ProxyArch.Attributes.RangeValue(2, 300)	
		]
		public int MinPrintSpeed
		{
			// L/R type direct access: property/internal
			get
			{
				return _fieldMinPrintSpeed;
			}
			set
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_int MinPrintSpeed")) {
					// An equal value returns before any transaction, server call or rollback entry
					// is made.
					if (_fieldMinPrintSpeed.Equals(value))
						return;

				// One transaction per assignment. If the retry loop throws, the scope is disposed
				// without Commit being reached.
				using (Proxy.Architecture.Objects.TransactionScope transactionScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject) {
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								} else {
									// Order within a success: server call, rollback record of the
									// old value, local field update. If the server call throws,
									// neither the field nor the rollback manager has been touched,
									// so a retry starts clean.
									GetChannel().set_MinPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Records the value from before the change. For example,
									// changing 50 to 80 records 50, which Undo can later restore.
									RollbackManager.Set(_fieldMinPrintSpeed, ProxyTypes.PropertyId.ProFlowMaterialAtx_MinPrintSpeed, this);
									_fieldMinPrintSpeed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (CommunicationException cEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
							} catch (System.Net.Sockets.SocketException sEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("ProFlowMaterialAtx:int MinPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit also runs when the loop ends because the retry count reached its
					// maximum, not only after a successful break.
					transactionScope.Commit();
				}
				}
			}
		}

		/// <summary>
		/// Same scheme as MinPrintSpeed, with the same 2 to 300 range and a default of 300.
		/// </summary>
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)	
		, DefaultValue(300)	
		, ProxyArch.Attributes.RangeValue(2, 300)	
		]
		public int MaxPrintSpeed
		{
			// L/R type direct access: property/internal
			get
			{
				return _fieldMaxPrintSpeed;
			}
			set
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_int MaxPrintSpeed")) {
					if (_fieldMaxPrintSpeed.Equals(value))
						return;

				using (Proxy.Architecture.Objects.TransactionScope transactionScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject) {
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								} else {
									// Server first, then rollback, then the field, as in the
									// MinPrintSpeed setter.
									GetChannel().set_MaxPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldMaxPrintSpeed, ProxyTypes.PropertyId.ProFlowMaterialAtx_MaxPrintSpeed, this);
									_fieldMaxPrintSpeed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (CommunicationException cEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
							} catch (System.Net.Sockets.SocketException sEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("ProFlowMaterialAtx:int MaxPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Same scheme as MinPrintSpeed, with the same 2 to 300 range and a default of 100.
		/// </summary>
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)	
		, DefaultValue(100)	
		, ProxyArch.Attributes.RangeValue(2, 300)	
		]
		public int NominalPrintSpeed
		{
			// L/R type direct access: property/internal
			get
			{
				return _fieldNominalPrintSpeed;
			}
			set
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_int NominalPrintSpeed")) {
					if (_fieldNominalPrintSpeed.Equals(value))
						return;

				using (Proxy.Architecture.Objects.TransactionScope transactionScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject) {
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								} else {
									// Server first, then rollback, then the field, as in the
									// MinPrintSpeed setter.
									GetChannel().set_NominalPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldNominalPrintSpeed, ProxyTypes.PropertyId.ProFlowMaterialAtx_NominalPrintSpeed, this);
									_fieldNominalPrintSpeed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (CommunicationException cEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
							} catch (System.Net.Sockets.SocketException sEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("ProFlowMaterialAtx:int NominalPrintSpeed: Got exception!", Logger.LogLevel.Error, ex);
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
		/// A coupler property: the value is a separate object referenced by OID, not an owned
		/// child.
		/// </summary>
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)	
		, DefaultValue(null)	
		, ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")	
		, TypeConverter(typeof(ExpandableObjectConverter))	
		]
		public PrinterCleaningProfile CleanAfterDowntime
		{
			// The profile is resolved on first read and then cached until LoadData, the setter, an
			// update notification or Undo changes it.
			get
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime")) {
					try {
						// No resolution is attempted when the coupler holds no OID, so the getter
						// returns null in that case.
						if (_fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded) {
							_fieldCleanAfterDowntime = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanAfterDowntimeId);
						}
						return _fieldCleanAfterDowntime;
					} catch (Exception ex) {
						Logger.DoLog("ProFlowMaterialAtx:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime")) {
					// Skips the call when the cached instance equals the new value, or when there
					// is no reference and null is assigned. With a coupler OID set but the profile
					// not yet resolved, the same profile is sent to the server again.
					if ((((_fieldCleanAfterDowntime != null) && (_fieldCleanAfterDowntime.Equals(value))) || (_fieldCleanAfterDowntimeId.IsLoaded == false && value == null)))
						return;

				// Checked before the transaction opens, so a value from a different session fails
				// before any server call.
				ValidateObjectSessionInstances(value);
				using (Proxy.Architecture.Objects.TransactionScope transactionScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject) {
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								} else {
									// Setting and clearing use two different channel methods.
									// Setting sends the profile's OID; clearing sends null and
									// resets the coupler to OID 0.
									if (value != null) {
										// The coupler is updated right after the server call and
										// before the rollback record, so the OID and the cached
										// instance match when the loop breaks.
										GetChannel().set_CleanAfterDowntimeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldCleanAfterDowntimeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldCleanAfterDowntime, ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeRef, this);
										_fieldCleanAfterDowntime = value;
									} else {

										// Clearing writes OID 0 into the coupler.
										GetChannel().set_CleanAfterDowntime_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldCleanAfterDowntimeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldCleanAfterDowntime, ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeRef, this);
										_fieldCleanAfterDowntime = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (CommunicationException cEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
							} catch (System.Net.Sockets.SocketException sEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("ProFlowMaterialAtx:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Same scheme as the speed setters, but the declared range is 0 to 120 with a default of
		/// 15.
		/// </summary>
		[ ProxyArch.Attributes.Model(true)
		, ProxyArch.Attributes.Documentation("")	
		, ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)	
		, DefaultValue(15)	
		, ProxyArch.Attributes.RangeValue(0, 120)	
		]
		public int CleanAfterDowntimeInterval
		{
			// L/R type direct access: property/internal
			get
			{
				return _fieldCleanAfterDowntimeInterval;
			}
			set
			{
				using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_int CleanAfterDowntimeInterval")) {
					// An equal value returns before any transaction or server call.
					if (_fieldCleanAfterDowntimeInterval.Equals(value))
						return;

				using (Proxy.Architecture.Objects.TransactionScope transactionScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject) {
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								} else {
									GetChannel().set_CleanAfterDowntimeInterval_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldCleanAfterDowntimeInterval, ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeInterval, this);
									_fieldCleanAfterDowntimeInterval = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (CommunicationException cEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
							} catch (System.Net.Sockets.SocketException sEx) {
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
							} catch (Exception ex) {
								Logger.DoLog("ProFlowMaterialAtx:int CleanAfterDowntimeInterval: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
				}
			}
		}

		//*******************************
		// ON UPDATED ASSOCIATION
		//*******************************
		protected override void OnUpdatedAssociation() {
			// Tells the server which association this object is attached under, sending _aid as an
			// int. The association ID is set only by the constructors that take one.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx.OnUpdatedAssociation()");
				}
				int numberOfRetryAttempts = 0;
				lock (LockObject) {
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							} else {
								// Uses the same retry scheme as the constructors.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (CommunicationException cEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, cEx, SessionInstance);
						} catch (System.Net.Sockets.SocketException sEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sEx, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("ProFlowMaterialAtx.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		//*******************************
		// MANAGER INTERFACES
		//*******************************
		private SiplaceProCommonContract.Business.Objects.IProFlowMaterialAtx GetChannel() {
			// Resolved from the SessionManager by contract name and session on every call; every
			// server operation in this class goes through it.
			return (SiplaceProCommonContract.Business.Objects.IProFlowMaterialAtx) ProxyArch.Objects.SessionManager.GetChannel<SiplaceProCommonContract.Business.Objects.IProFlowMaterialAtx>("IProFlowMaterialAtx", SessionInstance);
		}

		/// <summary>
		/// Exposes the service channel itself as this object's proxy.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}

		//*******************************
		// PROCESS CREATE NOTIFICATION
		//*******************************
		internal override void ProcessCreateNotification(SiplaceProCommonData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only the kneading association is handled here; any other association ID goes to the
			// custom hook.
			switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
			{
				case ProxyTypes.AssociationId.ProFlowMaterialAtx_m_spKneading:
					// An existing child with a real OID is kept. A missing child, or one with OID
					// 0, is replaced by the object from the notification.
					if (_fieldKneading == null || _fieldKneading.OID_Long == 0) {
						_fieldKneading = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProFlowKneading>
							( SessionInstance
							, notificationCreate
							, this
							);
					}
					break;
			default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		//*******************************
		// PROCESS DELETE SUB NOTIFICATION
		//*******************************
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only the kneading child can be deleted here. On a match it is removed from the named
			// server parent, if there is one, then cleared, and true is returned. Otherwise the
			// custom hook decides the result.
			if (_fieldKneading != null && _fieldKneading.OID_Long == nDeleteSubObjectOid) {
				if (ServerParentNamed != null) {
					ServerParentNamed.RemoveSubObject(_fieldKneading);
				}
				_fieldKneading = null;
				return true;
			} else {
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}
		}

		//*******************************
		// PROCESS UPDATE NOTIFICATION
		//*******************************
		internal override void ProcessUpdateNotification(SiplaceProCommonData.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, and each packet's version is passed along with its
			// value. Unknown property IDs go to the custom hook.
			foreach (SiplaceProCommonData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
				int nVersion = packet.Version;
				switch ((ProxyTypes.PropertyId)packet.PropertyId_Int) {
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_Kneading:
						SetVersionAndUpdate<ProFlowKneading>(ProxyTypes.PropertyId.ProFlowMaterialAtx_Kneading, nVersion, ref _fieldKneading, (ProFlowKneading)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_MinPrintSpeed:
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ProFlowMaterialAtx_MinPrintSpeed, nVersion, ref _fieldMinPrintSpeed, (int)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_MaxPrintSpeed:
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ProFlowMaterialAtx_MaxPrintSpeed, nVersion, ref _fieldMaxPrintSpeed, (int)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_NominalPrintSpeed:
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ProFlowMaterialAtx_NominalPrintSpeed, nVersion, ref _fieldNominalPrintSpeed, (int)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeRef:
						// A reference packet carries the new target as a long OID, and both the
						// cached instance and the coupler are passed so they can be updated
						// together.
						SetVersionAndUpdateReference<PrinterCleaningProfile>(ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeRef, nVersion, ref _fieldCleanAfterDowntime, _fieldCleanAfterDowntimeId, (long)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeInterval:
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeInterval, nVersion, ref _fieldCleanAfterDowntimeInterval, (int)packet.NewValue);
						break;
				default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		//*******************************
		// FIND OBJECT
		//*******************************
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
			// Widens the ID and forwards it to the long overload.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs even when an exception
		/// escapes, in which case it reports that nothing was found.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid) {

			ProxyArch.Interfaces.IObject screenResult = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ProFlowMaterialAtx[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try {
				screenResult = InternalFindObject(nOid);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (screenResult != null)
					Logger.DoLog("ProFlowMaterialAtx[{2}].FindObject({0}) found object type: {1}", nOid, screenResult.GetType().Name, OID_Long);
				else
					Logger.DoLog("ProFlowMaterialAtx[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return screenResult;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObjectDeep with logging, the same way FindObject wraps
		/// InternalFindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid) {
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("FindObjectDeep")) {

				ProxyArch.Interfaces.IObject screenResult = null;
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try {
					screenResult = InternalFindObjectDeep(nOid);
				} catch (Exception ex) {
					Logger.DoLog("ProFlowMaterialAtx.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} finally {
					if (screenResult != null)
						Logger.DoLog("ProFlowMaterialAtx[{2}].FindObjectDeep({0}) found object type: {1}", nOid, screenResult.GetType().Name, OID_Long);
					else
						Logger.DoLog("ProFlowMaterialAtx[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}

				return screenResult;
			}
		}
		//*******************************
		// GET CHILD SERVER OBJECT(S)
		//*******************************
		public override void GetChildServerObjects
		(bool bOnlyIncludeLoaded
		, int  nHierarchyLevel
		, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects
		)
		{
			// A null dictionary is rejected here, because the walk adds entries to it and the
			// finally block reads its Count.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("GetChildServerObjects")) {
				if (dictServerObjects == null)
					throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try {
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				} catch (Exception ex) {
					Logger.DoLog("ProFlowMaterialAtx.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} finally {
					// Logs the dictionary's total entry count, which includes entries that were
					// already there before the call.
					Logger.DoLog("ProFlowMaterialAtx[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		//*******************************
		// GET CHILD SUB OBJECT(S)
		//*******************************
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// The walk appends to this list, so null is rejected up front.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try {
				InternalGetChildSubObjects(childObjects);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//*******************************
		// FIND SERVER OBJECT
		//*******************************
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wraps InternalFindServerObject with logging, the same way FindObject wraps
		/// InternalFindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId) {

			ProxyArch.Interfaces.IObject screenResult = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ProFlowMaterialAtx[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try {
				screenResult = InternalFindServerObject(nServerObjectId);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (screenResult != null)
					Logger.DoLog("ProFlowMaterialAtx[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, screenResult.GetType().Name, OID_Long);
				else
					Logger.DoLog("ProFlowMaterialAtx[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return screenResult;
		}

    //*******************************
    // IS REFERENCED IN HIERARCHY
    //*******************************
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid) {
			// Wraps InternalIsReferencedInHierarchy with logging; the result is logged in finally.
			using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {

				bool bScreenResult = false;
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting ProFlowMaterialAtx[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try {
					bScreenResult = InternalIsReferencedInHierarchy(nOid);
				} catch (Exception ex) {
					Logger.DoLog("ProFlowMaterialAtx.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} finally {
					Logger.DoLog("ProFlowMaterialAtx[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bScreenResult, OID_Long);
				}

				return bScreenResult;
			}
		}

		/// <summary>
		/// Restores a recorded value locally, with no server call. Only the first UndoProperty of
		/// the operation is read. The current field value is swapped with the recorded one: for
		/// example, after MinPrintSpeed went from 50 to 80, Undo sets the field back to 50.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Proxy.Architecture.Rollback.UndoOperation operation) {
			Proxy.Architecture.Rollback.UndoProperty p = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = p.Id;
			Object value = p.Value;
			switch (id) {
				case ProxyTypes.PropertyId.ProFlowMaterialAtx_MinPrintSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMinPrintSpeed + "] Orig Value = [" + (value != null ? value.ToString() :  null) + "].", "Undo");
					int nMinPrintSpeed = _fieldMinPrintSpeed;
					_fieldMinPrintSpeed = (int)value;
					value = nMinPrintSpeed;
					break;
				case ProxyTypes.PropertyId.ProFlowMaterialAtx_MaxPrintSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMaxPrintSpeed + "] Orig Value = [" + (value != null ? value.ToString() :  null) + "].", "Undo");
					int nMaxPrintSpeed = _fieldMaxPrintSpeed;
					_fieldMaxPrintSpeed = (int)value;
					value = nMaxPrintSpeed;
					break;
				case ProxyTypes.PropertyId.ProFlowMaterialAtx_NominalPrintSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldNominalPrintSpeed + "] Orig Value = [" + (value != null ? value.ToString() :  null) + "].", "Undo");
					int nNominalPrintSpeed = _fieldNominalPrintSpeed;
					_fieldNominalPrintSpeed = (int)value;
					value = nNominalPrintSpeed;
					break;
				case ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCleanAfterDowntime + "] Orig Value = [" + (value != null ? value.ToString() :  null) + "].", "Undo");
					PrinterCleaningProfile tmpCleanAfterDowntime = _fieldCleanAfterDowntime;
					_fieldCleanAfterDowntime = (PrinterCleaningProfile)value;
					// The coupler is kept consistent with the restored instance: it gets the
					// instance's OID, or 0 when the restored value is null.
					if (_fieldCleanAfterDowntime != null)
						_fieldCleanAfterDowntimeId.SetOID(_fieldCleanAfterDowntime.OID_Long, SessionInstance);
					else
						_fieldCleanAfterDowntimeId.SetOID(0, SessionInstance);
					value = tmpCleanAfterDowntime;
					break;
				case ProxyTypes.PropertyId.ProFlowMaterialAtx_CleanAfterDowntimeInterval:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCleanAfterDowntimeInterval + "] Orig Value = [" + (value != null ? value.ToString() :  null) + "].", "Undo");
					int nCleanAfterDowntimeInterval = _fieldCleanAfterDowntimeInterval;
					_fieldCleanAfterDowntimeInterval = (int)value;
					value = nCleanAfterDowntimeInterval;
					break;
			default:
					// Property IDs not handled above go to the custom undo hook.
					value = OnCustomUndo(id, value);
					break;
			}
		}


		//  -- METHOD PROTECTIONS ------------------------------------------------------------------------

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Searches only what this object owns: itself, the kneading child, and that child's
		/// subtree, then falls back to the hook. The cleaning profile is a reference, not owned, so
		/// it is not searched here.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid) {
			try {
				ProxyArch.Interfaces.IObject screenResult;
				if (OID_Long == nOid)
					screenResult = this;
				else {
					ProxyArch.Interfaces.IObject state = null;
					if (_fieldKneading != null) {
						if (_fieldKneading.OID_Long == nOid)
							screenResult = _fieldKneading;
						else {
							// A null result from the child's subtree falls through to this
							// object's hook.
							state = ((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalFindObject(nOid);
							if (state != null)
								screenResult = state;
						else
							screenResult = OnInternalFindObject(nOid);
						}
					} else {
						screenResult = OnInternalFindObject(nOid);
					}
				}
				return screenResult;
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Like InternalFindObject, but it also follows the cleaning-profile reference. That means
		/// it may resolve the profile and cache it as a side effect.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid) {
			try {
				ProxyArch.Interfaces.IObject screenResult = null;
				if (OID_Long == nOid)
					return this;
				if(_fieldKneading != null) {
					if (_fieldKneading.OID_Long == nOid)
						return _fieldKneading;
					screenResult = ((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalFindObjectDeep(nOid);
					if (screenResult != null)
						return screenResult;
				}
				// The profile is resolved only when the coupler holds an OID and no instance is
				// cached yet.
				if (_fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded) {
					_fieldCleanAfterDowntime = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>
					( SessionInstance
					, _fieldCleanAfterDowntimeId
					);
				}
				if (_fieldCleanAfterDowntime != null) {
					if (_fieldCleanAfterDowntime.OID_Long == nOid)
						return _fieldCleanAfterDowntime;
					screenResult = ((ProxyArch.Interfaces.InternalIObject)_fieldCleanAfterDowntime).InternalFindObjectDeep(nOid);
					if (screenResult != null)
						return screenResult;
				}
				screenResult = OnInternalFindObjectDeep(nOid);
				return screenResult;
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// This object's own OID is never compared here. The kneading subtree is searched first,
		/// then the cleaning profile is matched by the coupler's OID, without loading the profile's
		/// own subtree.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
			try {
				ProxyArch.Interfaces.IObject screenResult = null;
					if (_fieldKneading != null) {
						screenResult = ((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalFindServerObject(nServerObjectId);
						if (screenResult != null)
							return screenResult;
					}
				// A match resolves and caches the profile if needed, so the returned value is the
				// instance this object uses.
				if (_fieldCleanAfterDowntimeId.IsLoaded && _fieldCleanAfterDowntimeId.OID == nServerObjectId) {
					if (_fieldCleanAfterDowntime == null)
						_fieldCleanAfterDowntime = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>
						( SessionInstance
						, _fieldCleanAfterDowntimeId
						);
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCleanAfterDowntime.ObjectType);
					return _fieldCleanAfterDowntime;
				}
				screenResult = OnInternalFindServerObject(nServerObjectId);
				return screenResult;
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

		}

		//*******************************
		// GET CHILD SERVER OBJECT(S)
		//*******************************
		public override void InternalGetChildServerObjects
		(bool bOnlyIncludeLoaded
		, int  nHierarchyLevel
		, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects
		)
		{
			try {
				// Children are recorded one level deeper than this object. For example, a call at
				// level 0 records the cleaning profile at level 1.
				nHierarchyLevel = nHierarchyLevel + 1;

				if(_fieldKneading != null) {
					// A kneading child that is a resource object is not descended into.
					if (_fieldKneading.IsResourceObject == false) {
						((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				}
				// With bOnlyIncludeLoaded set, nothing is resolved here, so only a profile that is
				// already cached is counted.
				if (bOnlyIncludeLoaded == false && _fieldCleanAfterDowntime == null && _fieldCleanAfterDowntimeId.IsLoaded) {
					_fieldCleanAfterDowntime = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>
					( SessionInstance
					, _fieldCleanAfterDowntimeId
					);
				}
				if (_fieldCleanAfterDowntime != null && _fieldCleanAfterDowntime.IsServerObject) {
					// If the profile is reached by several paths, the first recorded level is
					// kept, but its subtree is still walked each time.
					if (!dictServerObjects.ContainsKey(_fieldCleanAfterDowntime)) {
						dictServerObjects.Add(_fieldCleanAfterDowntime, nHierarchyLevel);
					}
					((ProxyArch.Interfaces.InternalIObject)_fieldCleanAfterDowntime).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//*******************************
		// GET CHILD SUB OBJECT(S)
		//*******************************
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try {
				// This object is added first, before its owned children.
				childObjects.Add(this);

				if(_fieldKneading != null) {
					// The kneading subtree is included only when the child is neither a resource
					// object nor a named object.
					if (_fieldKneading.IsResourceObject == false) {
						if (_fieldKneading.IsNamedObject == false) {
							((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalGetChildSubObjects(childObjects);
						}
					}
				}

				OnInternalGetChildSubObjects(childObjects);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//*******************************
		// INTERNAL IS REFERENCED IN HIERARCHY
		//*******************************
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true if the OID is this object, the kneading child, the resolved cleaning
		/// profile, or lies within either of their subtrees; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			try {
				if (OID_Long == nOid)
					return true;
				if(_fieldKneading != null) {
					if (_fieldKneading.OID_Long == nOid)
						return true;
					if (((ProxyArch.Interfaces.InternalIObject)_fieldKneading).InternalIsReferencedInHierarchy(nOid))
						return true;

				}
				// Only an already resolved profile is checked. Unlike InternalFindObjectDeep, this
				// method never resolves the coupler, so a reference that has not been loaded yet
				// is not seen.
				if(_fieldCleanAfterDowntime != null) {
					if (_fieldCleanAfterDowntime.OID_Long == nOid)
						return true;
					if (((ProxyArch.Interfaces.InternalIObject)_fieldCleanAfterDowntime).InternalIsReferencedInHierarchy(nOid))
						return true;

				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch (Exception ex) {
				Logger.DoLog("ProFlowMaterialAtx.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
