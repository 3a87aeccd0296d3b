/* ---------------Code Generation Template Information-------------------

 File Name:  /SPC/EE_Native/src3/EmbeddedProjects/SiplacePro/Server/CSharp.Templates/Proxy/Objects/cls.xslt

 Error Log:
   Standard Error:

   Standard Output:

 Log of Entities used:
    PlacementRangeLimit
    PlacementRangeLimits

 Log of Curly Exceptions (Inferred Associations):
    funcGetOneWayAssociationsForCurly:  entity="PlacementRangeLimit"

 Log of Empty Associations (Find Queries That Return Nothing):
    funcGetEmptyAssociations:  entity="PlacementRangeLimit"

 Log of Associations Of Model Association Type Association:
    funcGetAssociationsOfType:  entity="PlacementRangeLimit"

 Log of Associations Of Model Association Type CompositeRelation:
    funcGetAssociationsOfType:  entity="PlacementRangeLimit"

 NOTE - Entities with no entries in log did not have sufficient Model information to print a detailed log

--------------- End of Code Generation Template Information -----------------*/
using Cyretix.As.Oib.Common.Proxy.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using System;

using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
//$$ member_fields_private
	/// <summary>
	/// Lock the exposed properties of the PlacementRangeLimit, and only allow these properties to be changed 
	/// programmatically during placement optimization.
	///
	/// After all properties have been set to the application's desired value, these values can not be further changed 
	/// by the optimizer. However the user can still manually adjust values through the UI if so desired.
	/// 
	/// Note that if the user changes the UI value, and saves the job, then the updated value will be saved in the job and 
	/// used during future runs unless the properties in this object are again used to lock one or more values.
	/// </summary>
	[Serializable()]
	public sealed class PlacementRangeLimit : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		private double _fieldLeadingEdgeOffset;
		private double _fieldTrailingEdgeOffset;

//$$ C_design_time_constructors
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementRangeLimit(double? dLeadingEdgeOffset, 
			double? dTrailingEdgeOffset)
			: base()
		{
			using (new Log4NetRuntimeContextScope("PlacementRangeLimit"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)");

				using (var ts = new TransactionScope(SessionInstance))
				{
					var retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

								var data = new Contracts.Data.Business.Objects.PlacementRangeLimit();
								if (dLeadingEdgeOffset != null)
									data.LeadingEdgeOffset = (dLeadingEdgeOffset.Value);
								if (dTrailingEdgeOffset != null)
									data.TrailingEdgeOffset = (dTrailingEdgeOffset.Value);

								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset): Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

//$$ call_create_constructors
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Creates the object on the service, seeding it with whichever offsets are given; a null
		/// argument leaves that offset at the contract's default.
		/// </summary>
		public PlacementRangeLimit(double? dLeadingEdgeOffset, 
			double? dTrailingEdgeOffset, 
			Session session)
			: base( session)
		{
			using (new Log4NetRuntimeContextScope("PlacementRangeLimit"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)");

				using (var ts = new TransactionScope(SessionInstance))
				{
					var retry = 0;

					lock (LockObject)
					{
						// The loop leaves only by a successful create (break), by a rethrown
						// non-communication exception, or when the helpers have advanced retry to
						// MaxNumberOfRetryAttempts; nothing in this loop increments retry itself.
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead, no call is attempted;
								// ForceCheckAlive probes it and moves retry on, so a service that
								// never answers still ends the loop.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

								// Only values given by the caller are copied, so the service, not
								// this class, decides the value of an omitted offset.
								var data = new Contracts.Data.Business.Objects.PlacementRangeLimit();
								if (dLeadingEdgeOffset != null)
									data.LeadingEdgeOffset = (dLeadingEdgeOffset.Value);
								if (dTrailingEdgeOffset != null)
									data.TrailingEdgeOffset = (dTrailingEdgeOffset.Value);

								// The service's returned contract is loaded rather than the local
								// one, so the OID and any server-side defaults come from the
								// service.
								LoadData(GetChannel().CreateWithInitialData(data));
								// Marked alive only after a complete round trip, so a failure in
								// LoadData does not mark the service as reachable.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								// Communication and socket failures count towards the retry limit;
								// any other exception is logged and rethrown at once without a
								// retry.
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

//$$ call_create_constructors
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Deserialization restores only the fields; the session must be attached first because the
		/// cache registration and the parent links below both use it.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static cache, matching the registration done in
			// LoadData.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementRangeLimit()
			: base()
		{
			using (new Log4NetRuntimeContextScope("PlacementRangeLimit()"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit()");

				var retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementRangeLimit(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}

//$$ call_create_constructors
			}
		}

		/// <summary>
		/// Creates an empty object on the service with server-chosen values; unlike the
		/// constructors with offsets, no transaction scope is opened here.
		/// </summary>
		public PlacementRangeLimit(Session session)
			: base( session)
		{
			using (new Log4NetRuntimeContextScope("PlacementRangeLimit(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit()");

				var retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementRangeLimit(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}

//$$ call_create_constructors
			}
		}

//$$ S_data_constructor

		/// <summary>
		/// Internal own constructor for this class. Use only when creating this class internally
		///	and not using one of the child's constructors. Also called by attachToParent().
		///
		/// <param name = "parent">Parent object</param>
		/// <param name = "data">Data contract to create the object from</param>
		/// <param name = "session">The session this object belongs to</param>
		/// </summary>
		internal PlacementRangeLimit( Contracts.Data.Business.Objects.PlacementRangeLimit data, 
			IObject parent, 
			Session session)
			: base( session)
		{
			// The parent must be set before LoadData and the cache registration, which both use
			// the session and parent ids of this object.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);  // This is a subobject - add it to the [ctsd->ProxyObjectInterface] ObjectCache.
		}

//$$ S_association_data_constructor

		/// <summary>
		/// Internal own constructor for this class. Use only when creating this class internally
		///	and not using one of the child's constructors. Also called by attachToParent().
		///
		/// <param name = "parent">Parent object</param>
		/// <param name = "data">Data contract to create the object from</param>
		/// <param name = "aid">The association ID (valid for one of the parent's Associations)</param>
		/// <param name = "session">The session this object belongs to</param>
		/// </summary>
		internal PlacementRangeLimit( Contracts.Data.Business.Objects.PlacementRangeLimit data, 
			IObject parent, 
			AssociationId aid,
			Session session)
			: base( session)
		{
			// Same order as the constructor above, but also records the parent association id that
			// OnUpdatedAssociation later sends to the service.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);  // This is a subobject - add it to the [ctsd->ProxyObjectInterface] ObjectCache.
		}

//$$ S_notification_create_constructor

		/// <summary>
		/// Internal own constructor for this class. This is used when created from notifications from the layer above.
		///
		/// <param name = "parent">Parent object</param>
		/// <param name = "notificationCreate">Contract create notification</param>
		/// <param name = "session">The session this object belongs to</param>
		/// </summary>
		internal PlacementRangeLimit( IObject parent, 
			Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
			Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification: the update packets, if any, fill the fields, and
			// IsLoaded is set only afterwards so lookups never see a half-built object as loaded.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacementRangeLimit);

			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);  // This is a subobject - add it to the [ctsd->ProxyObjectInterface] ObjectCache.
		}

//$$ S_notification_create_association_constructor

		/// <summary>
		/// Internal own constructor for this class. This is used when created from notifications from the layer above.
		///
		/// <param name = "parent">Parent object</param>
		/// <param name = "aid">The association ID (valid for one of the parent's Associations)</param>
		/// <param name = "session">The session this object belongs to</param>
		/// </summary>
		internal PlacementRangeLimit(IObject parent, 
			AssociationId aid,
			Session session)
			: base( session)
		{
			// No data is available here, so both offsets keep their field default of 0 until an
			// update notification or Reload supplies them.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacementRangeLimit);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);  // This is a subobject - add it to the [ctsd->ProxyObjectInterface] ObjectCache.
		}

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var data1 = data as Contracts.Data.Business.Objects.PlacementRangeLimit;
			if (data1 != null)
				LoadData(data1);
		}

		/// <summary>
		/// Copies a data contract into this proxy. A loaded resource object is never reloaded, so
		/// Reload has no effect on one.
		/// </summary>
		internal void LoadData( Contracts.Data.Business.Objects.PlacementRangeLimit data)
		{
			lock (LockObject)
			{
				// If already loaded, don't do it again
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading PlacementRangeLimit with OID: {0}", data.OID_Long);

				// Cleared for the duration of the load so that the object reads as not loaded if
				// anything below throws.
				IsLoaded = false;

				// A negative OID is a temporary one; when the session has already mapped it to a
				// real OID, the mapped value replaces it in the contract itself before it is used,
				// so the contract and proxy agree.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// map the OID
					data.OID_Long = (SessionInstance.MapOids[data.OID_Long]);
				}

				SetOid(data.OID_Long);

				base.LoadData(data);
				// Registered before the offsets are copied, so the cache can hold this object
				// while its fields still have their old values.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Load the properties
//$$ loop_properties_set_fields
_fieldLeadingEdgeOffset = data.LeadingEdgeOffset;
_fieldTrailingEdgeOffset = data.TrailingEdgeOffset;

				// Resource objects are also put in the static cache, which is what makes the early
				// return above apply to them.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.PlacementRangeLimit);
				// The hook runs before IsLoaded is set, so it still sees the object as loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

//$$ o_association

		/// <summary>
		/// Reload (refresh) the object data from Siplace.Oib.SiplacePro. Note that subobjects might still be out of sync
		/// and needs to be reloaded as well.
		///
		/// This method should also be called after deserialization.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit.Reload()");

				var retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							
							// The object is identified by its own OID, its parent id and its
							// server object id together; all three must be set before Reload is
							// called.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementRangeLimit.Reload(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

//$$ c_w_property_fd_M
		/// <summary>
		/// The offset of the leading edge relative to the station origin
		/// Quick reference: spc4_Framework_StandardProperties.doc
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("The offset of the leading edge relative to the station origin")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double LeadingEdgeOffset
		{
			get
			{

//$$ c_property_get_lock
				return _fieldLeadingEdgeOffset;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double LeadingEdgeOffset"))
				{
					// Double.Equals is used, so setting the current value sends nothing and
					// records no undo step. It treats NaN as equal to NaN and 0.0 as equal to
					// -0.0, so neither change reaches the service.
					if (_fieldLeadingEdgeOffset.Equals(value))
						return;

//$$ start_transaction4property_set
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retry = 0;
						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

//$$ l_c_property_set
									GetChannel().set_LeadingEdgeOffset_Long(OID_Long, ParentId_Long, ServerObjectId, (double) value);
									// The old value is recorded before the field is overwritten;
									// undo relies on that order to restore it through IUndo.Undo.
									RollbackManager.Set(_fieldLeadingEdgeOffset, PropertyId.PlacementRangeLimit_LeadingEdgeOffset, this);
									_fieldLeadingEdgeOffset = value;
//$$ end_transaction
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffset: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						// Commit runs only if no exception escaped; an exception from the loop
						// skips it and leaves the transaction uncommitted.
						ts.Commit();
					}
				}
			}
		}

//$$ end_property_get_lock
//$$ c_w_property_fd_M
		/// <summary>
		/// The offset of the trailing edge relative to the station origin
		/// Quick reference: spc4_Framework_StandardProperties.doc
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("The offset of the trailing edge relative to the station origin")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TrailingEdgeOffset
		{
			get
			{

//$$ c_property_get_lock
				return _fieldTrailingEdgeOffset;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double TrailingEdgeOffset"))
				{
					// Same rules as LeadingEdgeOffset: no call on an equal value, service first,
					// then the undo record, then the field.
					if (_fieldTrailingEdgeOffset.Equals(value))
						return;

//$$ start_transaction4property_set
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retry = 0;
						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

//$$ l_c_property_set
									GetChannel().set_TrailingEdgeOffset_Long(OID_Long, ParentId_Long, ServerObjectId, (double) value);
									RollbackManager.Set(_fieldTrailingEdgeOffset, PropertyId.PlacementRangeLimit_TrailingEdgeOffset, this);
									_fieldTrailingEdgeOffset = value;
//$$ end_transaction
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffset: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

//$$ end_property_get_lock
//$$ c_r_property_fd_M
		/// <summary>
		/// The offset of the leading edge relative to the placement origin
		/// Quick reference: spc4_Framework_StandardProperties.doc
		/// </summary>
		[Documentation("The offset of the leading edge relative to the placement origin")]
		[Model(false)]
		public double LeadingEdgeOffsetPlacementOrigin
		{
			// Not cached: every read is a round trip to the service, and the value is computed
			// there relative to the placement origin.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double LeadingEdgeOffsetPlacementOrigin"))
				{

//$$ start_transaction
					var location = 0.0;
					var retry = 0;

					// During shutdown the session is gone, so 0.0 is returned instead of calling
					// the service; callers cannot tell this from a real zero.
					if (SessionInstance == null)
						return location; // happens during shutdown

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

//$$ l_c_property_get
								location = (double) GetChannel().get_LeadingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId);
//$$ end_transaction
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return location;
				}
			}
			// This setter keeps no local copy and records no undo entry, and it sends the value
			// even when it has not changed; the service alone holds the result, and the
			// station-origin offset fields change only through a later notification or Reload.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double LeadingEdgeOffsetPlacementOrigin"))
				{
//$$ start_transaction4property_set
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retry = 0;
						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

//$$ l_c_property_set
									GetChannel().set_LeadingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId, (double) value);									
//$$ end_transaction
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

//$$ end_property_get_lock
//$$ c_r_property_fd_M
		/// <summary>
		/// The offset of the trailing edge relative to the placement origin
		/// Quick reference: spc4_Framework_StandardProperties.doc
		/// </summary>
		[Documentation("The offset of the trailing edge relative to the placement origin")]
		[Model(false)]
		public double TrailingEdgeOffsetPlacementOrigin
		{
			// Same behaviour as LeadingEdgeOffsetPlacementOrigin, for the trailing edge.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double TrailingEdgeOffsetPlacementOrigin"))
				{

//$$ start_transaction
					var location = 0.0;
					var retry = 0;

					// Returns 0.0 while shutting down, which is indistinguishable from a real zero
					// offset.
					if (SessionInstance == null)
						return location; // happens during shutdown

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

//$$ l_c_property_get
								location = (double) GetChannel().get_TrailingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId);
//$$ end_transaction
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return location;
				}
			}
			// Like the leading-edge counterpart, this setter bypasses the local field and the undo
			// log.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double TrailingEdgeOffsetPlacementOrigin"))
				{
//$$ start_transaction4property_set
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retry = 0;
						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

//$$ l_c_property_set
									GetChannel().set_TrailingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId, (double) value);									
//$$ end_transaction
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

//$$ end_property_get_lock
//$$ c_r_property_fd_M
		[Model(false)]
		public System.Collections.ArrayList LeadingEdgeSuggestions

		{
			// Fetched from the service on every read; the list is whatever the service returns and
			// is not cached here.
			get
			{
				using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList LeadingEdgeSuggestions"))
				{

//$$ start_transaction
					System.Collections.ArrayList locationList = null;
					var retry = 0;

					// Returns null, not an empty list, when there is no session, so callers must
					// handle null.
					if (SessionInstance == null)
						return locationList; // happens during shutdown

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

//$$ l_c_property_get
								locationList = GetChannel().get_LeadingEdgeSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);
//$$ end_transaction
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList LeadingEdgeSuggestions: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return locationList;
				}
			}
		}
		[Model(false)]
		public System.Collections.ArrayList TrailingEdgeSuggestions

		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList TrailingEdgeSuggestions"))
				{

//$$ start_transaction
					System.Collections.ArrayList locationList = null;
					var retry = 0;

					// Null during shutdown, as for LeadingEdgeSuggestions.
					if (SessionInstance == null)
						return locationList; // happens during shutdown

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

//$$ l_c_property_get
								locationList = GetChannel().get_TrailingEdgeSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);
//$$ end_transaction
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList TrailingEdgeSuggestions: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return locationList;
				}
			}
		}

		/// <summary>
		/// Tells the service that the association this object belongs to has changed; _aid is sent
		/// as a 32-bit value.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit.OnUpdatedAssociation()");

				var retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementRangeLimit.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		private IPlacementRangeLimit GetChannel()
		{
			// The channel is looked up per call from the session, so a reconnect between retries
			// gets a fresh channel.
			return SessionManager.GetChannel<IPlacementRangeLimit>("IPlacementRangeLimit", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
//$$ start_notification_create_object
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
//$$ start_notification_delete_object
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order; a later packet for the same property overrides an
			// earlier one, subject to the version check in SetVersionAndUpdate.
			foreach (var updatePacket in notificationUpdate.Packets)
			{
				var version = updatePacket.Version;
				var propertyId = (PropertyId)updatePacket.PropertyId_Int;

				switch (propertyId)
				{
//$$ start_notification_update_property
				case PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
					// NewValue is unboxed as double; a packet whose boxed value is of another
					// numeric type throws InvalidCastException here.
					SetVersionAndUpdate(PropertyId.PlacementRangeLimit_LeadingEdgeOffset, version, ref _fieldLeadingEdgeOffset, (double)updatePacket.NewValue);
					break;
				case PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
					SetVersionAndUpdate(PropertyId.PlacementRangeLimit_TrailingEdgeOffset, version, ref _fieldTrailingEdgeOffset, (double)updatePacket.NewValue);
					break;
//$$ S_notification_update_custom_method
					default:
						// Property ids not handled above, including the ones read straight from
						// the service, are passed to the custom hook.
						OnCustomProcessUpdateNotification(updatePacket);
						break;

				}
			}
		}

		/// <summary>
		/// Search for an object in this branch with the OID specified. This is a wrapper method only. Use the proper overloaded method of FindObject() instead.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			//$$ start_find_object
			return FindObject((long)nOid);
		}

		public override IObject FindObject(long nOid)
		{
			// Stays null when the search throws, so the finally block logs "did not find" before
			// the exception propagates.
			IObject locationObject = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				locationObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (locationObject != null)
					Logger.DoLog("PlacementRangeLimit[{2}].FindObject({0}) found object type: {1}", nOid, locationObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("PlacementRangeLimit[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return locationObject;
		}

		/// <summary>
		/// Search for an object in this branch with the OID specified. This is a wrapper method only. Use the proper overloaded method of FindObject() instead.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			//$$ start_find_object_deep
			return FindObjectDeep((long) nOid);
		}

		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject locationObject = null;

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObjectDeep({0})", nOid, OID_Long);

				try
				{
					locationObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementRangeLimit.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					if (locationObject != null)
						Logger.DoLog("PlacementRangeLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, locationObject.GetType().Name, OID_Long);
					else
						Logger.DoLog("PlacementRangeLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}

				return locationObject;
			}
		}

		/// <summary>
		/// Returns a dictionary of this branch containing all LOADED server objects. Used by undo/redo.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true if only loaded objects are included or false if all objects should be included. Should always be true currently.</param>
		/// <param name="nHierarchyLevel">Used to indicate the hierarchy level of the server object. Always start with 0 and increment for each level.</param>
		/// <param name="dictServerObjects">Dictionary with <ServerObjectBase, Int32> of all loaded server objects.</param>
		public override void  GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check must come before the try, because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
					throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					 
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementRangeLimit.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Add children to an IList. This method is used by the undo/redo mechanism.
		/// </summary>
		/// <param name="childObjects">Returns an IList of all the child objects found</param>
		public override void  GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Search for a server object in this branch of the object hierarchy with the OID specified.
		/// This is a wrapper method only. Use the proper overloaded method of FindServerObject() instead.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			//$$ start_find_server_object
			return FindServerObject((long) nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject locationObject = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				locationObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (locationObject != null)
					Logger.DoLog("PlacementRangeLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, locationObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("PlacementRangeLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return locationObject;
		}

		/// <summary>
		/// Returns a boolean indicating if an object with this OID is referenced in this hierarchy. (Eg is this object really deleted or is it still present in the hierachy but only pending on UPC?) This method is used by undo/redo.
		/// </summary>
		/// <param name="nOid">The OID of the object requested</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
			//$$ start_is_referenced
			return IsReferencedInHierarchy((long) nOid);
		}
		
		public override Boolean IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var bSuccess = false;

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting PlacementRangeLimit[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

				try
				{
					bSuccess = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementRangeLimit.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("PlacementRangeLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bSuccess, OID_Long);
				}

				return bSuccess;
			}
		}

		

		/// <summary>
		/// Restores one property from the first entry of the operation; any further entries are not
		/// read here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			//$$ loop_properties4undo
			var propProperty = operation[0];
			var locPropId = propProperty.Id;
			var locPropValue = propProperty.Value;

			switch (locPropId)
			{
				case PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + locPropId + "] Value ] [" + _fieldLeadingEdgeOffset + "] Orig Value = [" + locPropValue + "].", "Undo");
					var previousLeadingEdgeOffset = (object)(_fieldLeadingEdgeOffset);
					// Unboxing requires the recorded value to be a boxed double, as the property
					// setters record it.
					_fieldLeadingEdgeOffset = (double)(locPropValue);
					locPropValue = previousLeadingEdgeOffset;
					return;
				case PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + locPropId + "] Value ] [" + _fieldTrailingEdgeOffset + "] Orig Value = [" + locPropValue + "].", "Undo");
					var previousTrailingEdgeOffset = (object)(_fieldTrailingEdgeOffset);
					_fieldTrailingEdgeOffset = (double)(locPropValue);
					locPropValue = previousTrailingEdgeOffset;
					return;
				default:
//$$ S_undo_custom_method
					locPropValue = OnCustomUndo(locPropId, locPropValue);
					break;

			}
		}

		/// <summary>
		/// Search for an object in this branch with the OID specified. Private member method only used internal by the above.
		/// Inheriting classes must implement their own overloads.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			//$$ start_find_object2
			return InternalFindObject((long) nOid);
		}
		
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// This object matches its own OID first; only otherwise is the search handed on to
				// the hook.
				if (OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Search for an object in this branch with the OID specified. Private member method only used internal by the above.
		/// Inheriting classes must implement their own overloads.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			//$$ start_find_object_deep2
			return InternalFindObjectDeep((long) nOid);
		}
		
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return this;

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{

				Logger.DoLog("PlacementRangeLimit.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		/// <summary>
		/// Search for a server object in this branch of the object hierarchy with the OID specified.
		/// This is a wrapper method only. Use the proper overloaded method of FindServerObject() instead.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			//$$ start_find_server_object2
			return InternalFindServerObject((long) nServerObjectId);
		}
		
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// This object does not compare its own OID here, since it is not a server object;
				// the lookup depends entirely on the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns a dictionary of this branch containing all LOADED server objects. Used by undo/redo.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true if only loaded objects are included or false if all objects should be included. Should always be true currently.</param>
		/// <param name="nHierarchyLevel">Used to indicate the hierarchy level of the server object. Always start with 0 and increment for each level.</param>
		/// <param name="dictServerObjects">Dictionary with <ServerObjectBase, Int32> of all loaded server objects.</param>
		public override void  InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				//$$ assoc_child_child_get
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Add children to an IList. This method is used by the undo/redo mechanism.
		/// </summary>
		/// <param name="childObjects">Returns an IList of all the child objects found</param>
		public override void  InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so it always comes before them in the
				// list.
				childObjects.Add(this);
				//$$ assoc_child_child_get2
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns a boolean indicating if an object with this OID is referenced in this hierarchy. (Eg is this object really deleted or is it still present in the hierachy but only pending on UPC?) This method is used by undo/redo.
		/// </summary>
		/// <param name="nOid">The OID of the object requested</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			//$$ start_is_referenced2
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		
		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Matching its own OID counts as being referenced, so the object always finds
				// itself in the hierarchy.
				if (OID_Long == nOid)
				{
					return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementRangeLimit.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

	}
}
