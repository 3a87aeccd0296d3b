/*
 * Client-side proxy for a barcode condition held by a remote service. It keeps local copies of a
 * minimum length, a maximum length and a nested text condition, and sends each change to the
 * service through a channel looked up from the session. Every remote call uses the same retry
 * loop: if the session is marked not alive and is not initializing, it forces an alive check;
 * otherwise it calls the channel and marks the session alive. Communication and socket errors hand
 * the attempt counter to a helper. Data arrives through LoadData, through create, update and
 * delete notifications, or through undo, and each path keeps the text child's parent link and
 * sub-object cache entry in step with the field. The lookup and traversal methods search this
 * object, then the text child, then an On-prefixed hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Capabilities;
using Cyretix.As.Oib.SiplacePro.Proxy.DataObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Resources;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Resources;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Net.Sockets;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Capabilities;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Resources;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Resources;
	using ResourceIDs = Cyretix.As.Oib.SiplacePro.Proxy.Business.Resources.ResourceIDs;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.Common.Proxy.Helpers;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Version;
	using FiducialBarcodeCondition_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition;
	using FiducialBarcodeConditionText_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText;
	#endregion Using Directives
	
	/// <summary>
	/// Represents the condition for classifying a barcode on the fiducial as a PCB or carrier.
	/// </summary>
	[Serializable]
	public sealed class FiducialBarcodeCondition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// A deserialized object has no session yet, so it binds to the session prepared for
		/// deserialization. If it is a resource object, it registers again as a static non-server
		/// object in that session's cache. Parent links are restored last, once the session is set.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates a new empty instance of FiducialBarcodeCondition.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeCondition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeCondition() 
		{
			// Debug-only trace; the error path below logs whatever the debug setting is.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition()");
			}
			// The for statement never increments attempts. Only ForceCheckAlive and
			// HandleCommunicationError change it by reference, so those helpers decide when the
			// loop ends. If they push attempts up to MaxNumberOfRetryAttempts, the loop exits
			// without LoadData having run.
			for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					// A session known to be down is checked before calling the channel. continue
					// skips the call and re-tests the loop bound with the attempts value the
					// helper left behind.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}
					// Create returns the new object's data contract. LoadData copies it into the
					// fields and registers the object in the session cache under its OID.
					LoadData(GetChannel().Create());
					// A successful call sets the liveness flag, so later calls skip the alive
					// check until something clears it.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					// Communication and socket failures count as retryable. Any other exception
					// type is logged and rethrown unchanged, which ends the loop at once.
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("FiducialBarcodeCondition(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates a new empty instance of FiducialBarcodeCondition.
		/// </summary>
		/// <param name="session">Identifies the SiplacePro database server where this type of object will be created.</param>
		public FiducialBarcodeCondition(ProxyArch.Session session) : base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but run against
			// the session handed to the base constructor.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition()");
			}
			// attempts again advances only through the helpers called below.
			for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}
					// The created object's data is loaded into this proxy before the session is
					// marked alive.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					// Retryable failure; the helper updates attempts and the loop tries again.
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
				}
				catch (Exception ex)
				{
					// The message names the session overload so the two constructors can be told
					// apart in the log.
					Logger.DoLog("FiducialBarcodeCondition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds a proxy from data already fetched together with its parent, without a service
		/// call. The parent is set before LoadData, and the proxy joins the parent's sub-object
		/// cache last, once its OID is known.
		/// </summary>
		internal FiducialBarcodeCondition(FiducialBarcodeCondition_Data data, IObject parent, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the data-only constructor, but it also keeps the association id that
		/// OnUpdatedAssociation later sends to the service. The first SetParent flag is false here,
		/// where the data-only constructor passes true.
		/// </summary>
		internal FiducialBarcodeCondition(FiducialBarcodeCondition_Data data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification without calling the service. It applies any
		/// embedded update packets through ProcessUpdateNotification, then marks the object loaded
		/// and adds it to the parent's sub-object cache.
		/// </summary>
		internal FiducialBarcodeCondition(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeCondition);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Placeholder bound to a parent and an association. No data is loaded, so the fields keep
		/// their defaults of 0, 0 and null, yet the object is still marked loaded.
		/// </summary>
		internal FiducialBarcodeCondition(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeCondition);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Typed entry point for loading from the base class. Data of any other contract type fails
		/// the as-cast and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition data2 = (data as FiducialBarcodeCondition_Data);
			if (data2 != null)
			{
				LoadData(data2);
			}
		}

		/// <summary>
		/// Replaces this proxy's state with the service data. The whole load holds LockObject, so
		/// two loads on this instance cannot interleave their field writes.
		/// </summary>
		internal void LoadData(FiducialBarcodeCondition_Data data)
		{
			lock(LockObject)
			{
				// A resource object that is already loaded is never overwritten; any other object
				// reloads every time.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading FiducialBarcodeCondition with OID: {0}", data.OID);
				// IsLoaded stays false while the fields are being replaced and becomes true only
				// after the last step. If a step throws, it remains false.
				IsLoaded = false;
				// A negative OID that the session's MapOids table knows is replaced in the data
				// contract itself before use. For example, -3 mapped to 1207 makes both the
				// contract and this proxy use 1207. Unmapped negative ids are kept.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);
				// Registration uses the final OID, after any mapping above.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldMinLength = data.MinLength;
				_fieldMaxLength = data.MaxLength;
				// When the current child has the same OID and object type as the incoming text, it
				// is reused and refreshed, so references held elsewhere stay valid. Otherwise the
				// helper fetches or creates a child in the session, bound to this object under the
				// Text association.
				if (data.Text != null)
				{
					if ((_fieldText != null) && (_fieldText.OID == data.Text.OID) && ((int) _fieldText.ObjectType == data.Text.ObjectType_Int))
					{
						_fieldText.LoadData(data.Text);
					}
					else
					{
						_fieldText = ObjectInstanceHelper.GetOrCreateNonserver<FiducialBarcodeConditionText_Data, FiducialBarcodeConditionText>(SessionInstance, data.Text, this, AssociationId.FiducialBarcodeCondition_m_spText, false);
					}
				}
				else
				{
					// No text in the data clears the reference.
					_fieldText = null;
				}
				// Resource objects also go into the static cache, the same registration made after
				// deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				// The object type is fixed before OnLoadDataComplete, so the completion hook sees
				// the final type.
				UpdateObjectType(ObjectType.FiducialBarcodeCondition);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads this FiducialBarcodeCondition.  Any unsaved data on this object and any of its subobjects will be lost.
		/// </summary>
		public override void Reload()
		{
			// Debug-only trace of the reload start.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition.Reload()");
			}
			// Same helper-driven retry loop as the constructors.
			for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}
					// Fresh data is fetched by OID, parent id and server object id. For a resource
					// object that is already loaded, LoadData returns at once, so Reload leaves it
					// unchanged.
					FiducialBarcodeCondition_Data data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("FiducialBarcodeCondition.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Default 0, matching DefaultValue. The RangeValue bounds of 0 to 9999999 are metadata:
		/// neither this setter nor the update or undo paths check them here.
		/// </summary>
		private int _fieldMinLength = 0;
		/// <summary>
		/// Minimum length which the barcode string must have.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 9999999)]
		[Documentation("Minimum length which the barcode string must have.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MinLength
		{
			get { return _fieldMinLength; }
			set
			{
				// Assigning the current value returns before any transaction or service call is
				// made.
				if (_fieldMinLength.Equals(value))
				{
					return;
				}
				// The scope groups this change for rollback. An exception thrown out of the loop
				// skips Commit and leaves the scope to its Dispose.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}
							// The service is updated first. The rollback record and the local
							// field change only after that call succeeds, so a failed call leaves
							// the proxy value as it was.
							GetChannel().set_MinLength(OID, ParentId, ServerObjectId, value);
							// The old value is recorded before the assignment so undo can restore
							// it; changing 4 to 10 records 4.
							RollbackManager.Set(_fieldMinLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength, this);
							_fieldMinLength = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialBarcodeCondition:int MinLength: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit runs whenever the loop exits without throwing, which also happens
					// when the helpers have used up the attempts.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Default 0. Like MinLength, it changes through the setter, update notifications and undo.
		/// </summary>
		private int _fieldMaxLength = 0;
		/// <summary>
		/// Maximum length a barcode a barcode can have.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 9999999)]
		[Documentation("Maximum length a barcode a barcode can have.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MaxLength
		{
			get { return _fieldMaxLength; }
			set
			{
				// An unchanged value returns before any remote work.
				if (_fieldMaxLength.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}
							// The service first, then the rollback entry, then the local field, in
							// the same order as MinLength.
							GetChannel().set_MaxLength(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldMaxLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength, this);
							_fieldMaxLength = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialBarcodeCondition:int MaxLength: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after success or after the attempts run out, as with MinLength.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Aggregate child. This object maintains the child's parent link and its entry in the
		/// server object's sub-object cache.
		/// </summary>
		private FiducialBarcodeConditionText _fieldText;
		/// <summary>
		/// Textual condition
		/// </summary>
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Documentation("Textual condition")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public FiducialBarcodeConditionText Text
		{
			get { return _fieldText; }
			set
			{
				// Only a non-null current child can end the setter early. Assigning null when the
				// field is already null still goes to the service.
				if ((_fieldText != null) && _fieldText.Equals(value))
				{
					return;
				}
				// Session validation runs once, before the transaction and the retry loop.
				ValidateObjectSessionInstances(value);
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}
							// The old child is detached unless it is the very instance being
							// assigned again, which is checked by reference. This runs inside the
							// try, before the service call.
							if ((_fieldText != null) && (_fieldText as object != value as object))
							{
								_fieldText.RemoveFromSubObjectCacheAndSetParentNull();
							}
							if (value != null)
							{
								// The service receives only the child's OID. The proxy then adopts
								// that instance as its child and registers it under this parent.
								GetChannel().set_Text(OID, ParentId, ServerObjectId, value.OID);
								RollbackManager.Set(_fieldText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, this);
								_fieldText = value;
								_fieldText.SetParent(this, false, true);
								_fieldText.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								// Passing null clears the association on the service. The old
								// child was already detached above.
								GetChannel().set_Text(OID, ParentId, ServerObjectId, null);
								RollbackManager.Set(_fieldText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, this);
								_fieldText = null;
							}
							// Both branches end here, so liveness is set only after a service call
							// returned.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FiducialBarcodeCondition:ProxyBiz.FiducialBarcodeConditionText Text: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Sends the association id stored in _aid, cast to its numeric value, to the service
		/// through the usual retry loop. _aid is set only by the constructors that take an
		/// AssociationId.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition.OnUpdatedAssociation()");
			}
			for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}
                    // ServerObjectId fills both the first and the third argument.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("FiducialBarcodeCondition.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// The channel is looked up by interface name from the session on every call, not kept in a
		/// field.
		/// </summary>
		private IFiducialBarcodeCondition GetChannel()
		{
			return SessionManager.GetChannel<IFiducialBarcodeCondition>("IFiducialBarcodeCondition", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The notification carries the association as an int, which is cast back to the enum
			// for the switch.
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;
            switch (aid)
            {
                case AssociationId.FiducialBarcodeCondition_m_spText:
                    // A child is created only when there is none or the current one still has OID
                    // 0. Otherwise the existing child is kept as it is.
                    if ((_fieldText == null) || (_fieldText.OID == 0))
                    {
                        _fieldText = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeConditionText>
                            (SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Association ids not known here go to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// When the deleted OID is the text child, it is removed from the named server parent
			// if there is one, the reference is cleared, and true is returned. Otherwise the
			// custom hook decides.
			if (_fieldText != null)
			{
				if (_fieldText.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldText);
					}
                    _fieldText = null;
                    return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet names one property and carries a version. The field is passed by
			// reference along with that version to SetVersionAndUpdate. NewValue is cast directly,
			// so a value of the wrong type throws InvalidCastException.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength, version, ref _fieldMinLength, (int) packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength, version, ref _fieldMaxLength, (int) packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text:
						// The Text case only updates the reference; the parent link and cache
						// calls that the setter makes are not repeated here.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, version, ref _fieldText, (FiducialBarcodeConditionText) packet.NewValue);
						break;
					default:
						// Property ids not listed go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs "did not find" even
		/// when an exception is propagating, because Result is still null then.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject Result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				Result = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (Result != null)
				{
					// Logged at every log level, not only debug, after each lookup.
					Logger.DoLog("FiducialBarcodeCondition[{2}].FindObject({0}) found object type: {1}", nOid, Result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeCondition[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return Result;
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same finally-block logging as
		/// FindObject.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject Result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				Result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (Result != null)
				{
					Logger.DoLog("FiducialBarcodeCondition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, Result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeCondition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return Result;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before the try, because the finally block reads its
			// Count.
			if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				// Results are collected into the caller's dictionary; the log line below reports
				// its total count, not only what this call added.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("FiducialBarcodeCondition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejected up front so the traversal can add to the list unchecked.
			if (childObjects == null) { throw new ArgumentNullException("childObjects"); }
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject Result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				Result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (Result != null)
				{
					Logger.DoLog("FiducialBarcodeCondition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, Result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeCondition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return Result;
		}

		/// <summary>
		/// Logging wrapper. Its finally block logs false when an exception is propagating.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool Result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				Result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("FiducialBarcodeCondition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, Result, OID);
			}
			return Result;
		}

		/// <summary>
		/// Restores one property from operation[0] by writing the recorded value straight into the
		/// field, with no service call and no transaction. Any further entries in the operation are
		/// not read here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty up = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = up.Id;
			object orig = up.Value;
			switch (propertyId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMinLength + "] Orig Value = [" + orig + "].", "Undo");
					object currentMinLength = _fieldMinLength;
					// The unboxing cast requires the recorded value to be an int, which holds
					// because the setter records the int field.
					_fieldMinLength = (int) orig;
					orig = currentMinLength;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxLength + "] Orig Value = [" + orig + "].", "Undo");
					object currentMaxLength = _fieldMaxLength;
					_fieldMaxLength = (int) orig;
					orig = currentMaxLength;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldText + "] Orig Value = [" + orig + "].", "Undo");
					// Text undo mirrors the setter. It detaches the current child if it is not the
					// restored instance, then re-parents and re-registers the restored child when
					// it is not null.
					if ((_fieldText != null) && ((_fieldText as object) != ((FiducialBarcodeConditionText) orig as object)))
					{
						_fieldText.RemoveFromSubObjectCacheAndSetParentNull();
					}
					object currentText = _fieldText;
					_fieldText = (FiducialBarcodeConditionText) orig;
					if (_fieldText != null)
					{
						_fieldText.SetParent(this, false, true);
						_fieldText.AddToServerObjectSubObjectCache(this);
					}
					orig = currentText;
					break;
				default:
					// Unknown property ids are handed to OnCustomUndo.
					orig = OnCustomUndo(propertyId, orig);
					break;
			}
		}

		/// <summary>
		/// Search order is this object, then recursively inside the text child, then the child
		/// itself, then the custom hook. The first match wins.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				IObject imoT;
				if (_fieldText != null)
				{
					imoT = ((InternalIObject) _fieldText).InternalFindObject(nOid);
					if (imoT != null)
					{
						return imoT;
					}
					else if (_fieldText.OID == nOid)
					{
						return _fieldText;
					}
				}
				imoT = OnInternalFindObject(nOid);
				return imoT;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Differs from InternalFindObject only in calling the deep variant on the child and on the
		/// hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject imoT = null;
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldText != null)
				{
					imoT = ((InternalIObject) _fieldText).InternalFindObjectDeep(nOid);
					if (imoT != null)
					{
						return imoT;
					}
					else if (_fieldText.OID == nOid)
					{
						return _fieldText;
					}
				}
				imoT = OnInternalFindObjectDeep(nOid);
				return imoT;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object's own id is not compared here. Only the text child and the hook are searched
		/// for server objects.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject imoT = null;
				if (_fieldText != null)
				{
					imoT = ((InternalIObject) _fieldText).InternalFindServerObject(nServerObjectId);
					if (imoT != null)
					{
						return imoT;
					}
				}
				imoT = OnInternalFindServerObject(nServerObjectId);
				return imoT;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented once before descending, so a caller passing 2 has the
				// child and the hook see 3.
				nHierarchyLevel++;
				// Resource children are not traversed for server objects.
				if ((_fieldText != null) && (!_fieldText.IsResourceObject))
				{
					((InternalIObject) _fieldText).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object is added first, so callers get a pre-order list. The child's subtree is
		/// included only when the child is neither a resource nor a named object.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if ((_fieldText != null) && (!_fieldText.IsResourceObject) && (!_fieldText.IsNamedObject))
				{
					((InternalIObject) _fieldText).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns true if this object, anything under the text child, or the child itself has the
		/// OID; otherwise the hook answers.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldText != null)
				{
					if (((InternalIObject) _fieldText).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldText.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialBarcodeCondition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
	
}
