/*
 * Client-side proxy for a composite object that pairs a ScaledValue with a ToleranceLimit and
 * keeps both in step with a remote service. Most constructors either ask the remote channel to
 * create the data or wrap data and notifications handed over by a parent, and they fill the two
 * child fields through LoadData or ProcessUpdateNotification. Every remote call runs inside the
 * same retry loop, which is driven by the session's alive flag and MaxNumberOfRetryAttempts.
 * Communication and socket errors go to ReliableChannelHelper, and any other exception is logged
 * and rethrown. The create, delete and update notification handlers replace or clear the two child
 * fields. The tree walks (find, child enumeration, reference check) visit the value child first,
 * then the tolerance child, then a custom hook.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using sysSR = System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Each remote call made by this class identifies the object to the channel by the triple OID,
	/// ParentId and ServerObjectId rather than by a reference, so these values must be set before
	/// any property that queries the server is read.
	/// </summary>
	[Serializable()]
	public sealed class ScaledValueWithTolerances
		: NonServerObjectBase, sysSR.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Child holding the scaled value. LoadData, the create, update and delete notification
		/// handlers can replace it, reload it in place or set it to null. It is null whenever the
		/// loaded data carries no value.
		/// </summary>
		private ScaledValue _fieldValue;
		/// <summary>
		/// Child holding the tolerance limit. It follows the same replace, reload-in-place or null
		/// rules as _fieldValue, but under its own association and property ids.
		/// </summary>
		private ToleranceLimit _fieldTolerance;

		/// <summary>
		/// Runs once the whole serialized graph has been rebuilt. It first binds the instance to
		/// the session that is marked for deserialization, because every later step and every
		/// remote call reads that session.
		/// </summary>
		void sysSR.IDeserializationCallback.OnDeserialization(object sender)
		{	
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// If no session was set, cache registration is skipped, but parent links are still
			// restored. A resource object goes into the same static cache that LoadData uses for
			// it.
			if ((_session != null) && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID, this);

			// Parent links are restored last, after the session and cache state exist again.
			SetParentsAfterDeserialization();
		}
	
		#region Constructors
		/// <summary>
		/// Uses the base class's default session instead of an explicit one. It asks the server to
		/// create a new data object and loads it, so after a successful call the object holds
		/// server-assigned data and both children.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValueWithTolerances(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ScaledValueWithTolerances()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValueWithTolerances()");
			// retriesLeft actually counts attempts upward from zero. It is passed by ref so that
			// the helpers can move it and so end or extend the loop. If every attempt ends in a
			// handled communication error and no helper throws, the loop just ends, and the
			// constructor returns without any data loaded.
			for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
			{
				try
				{
					// While the service is flagged dead and the session is not initializing, this
					// attempt is spent on a liveness check instead of the real call, and the next
					// iteration tries again.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
					}
					else
					{
                        // Create returns a fresh contract data object. LoadData then applies its
                        // OID, registers this object in the session cache and builds both
                        // children.
                        LoadData(GetChannel().Create());
						// Marking the service alive after a success lets later calls on this
						// session skip the liveness check.
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch (System.ServiceModel.CommunicationException commException)
				{
					// Only communication and socket failures are retried. The helper receives the
					// counter by ref and decides how many attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
				}
				catch (Exception generalException)
				{
					// Any other exception is not retried. It leaves the constructor after being
					// logged.
					Logger.DoLog("ScaledValueWithTolerances(): Got exception!", Logger.LogLevel.Error, generalException);
					throw;
				}
			}
		}
			
		/// <summary>
		/// Same retry and load sequence as the parameterless constructor, but the explicit session
		/// goes to the base class first, so SessionInstance already refers to it when the loop
		/// reads MaxNumberOfRetryAttempts.
		/// </summary>
		public ScaledValueWithTolerances(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValueWithTolerances(ProxyArch.Session session)");
			for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
					}
					else
					{
                        // The channel comes from the session passed in, so the create request goes
                        // to that session's adapter.
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch (System.ServiceModel.CommunicationException commException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
				}
				catch (Exception generalException)
				{
					Logger.DoLog("ScaledValueWithTolerances(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, generalException);
					throw;
				}
			}
		}

		//These constructors should never be used by application code
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data, IObject parent, Session session) :
			base(session)
		{
			// The parent is attached before LoadData. Cache registration with the parent runs
			// last, once the OID from the data has been applied.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Like the data-based constructor, but it also stores the association id.
		/// OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data, IObject parent, AssociationId aid, Session session) :
			base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is assigned after LoadData and before the parent cache registration.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Builds the object from a create notification and makes no server call. The object type
		/// is set explicitly because no LoadData runs here.
		/// </summary>
		internal ScaledValueWithTolerances(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ScaledValueWithTolerances);

			// A create notification may carry embedded property updates. When it carries none,
			// only the state set by the base constructor applies, and both children stay null.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// The object is marked loaded even though its content came only from the notification.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Creates an empty shell with only parent, type and association id. Both children remain
		/// null until notifications fill them, yet IsLoaded is already true.
		/// </summary>
		internal ScaledValueWithTolerances(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ScaledValueWithTolerances);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		/// <summary>
		/// A data object of any other contract type makes the as-cast yield null and is silently
		/// ignored.
		/// </summary>
		internal override void LoadDataFromBase(As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances scaledValueWithToleranceData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances;
			if (scaledValueWithToleranceData != null)
				LoadData(scaledValueWithToleranceData);
		}

		/// <summary>
		/// There are several ways that we can load data into this object. 
		/// Keep in mind that the deserialization process does not call this or any other constructor.
		/// The first is in the constructor.  It is called when the programmer instantiates the object
		/// using new.  In this case, the object is not in the cache.
		/// The second is when one of our DataContract classes needs to load it.  It is loaded
		/// in place so it stays in the cache.
		/// In either case, we need to be careful to not create a reference cycle.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data)
		{
			// The whole load runs under LockObject, so two loads on the same instance never
			// interleave their OID, cache and child updates.
			lock (LockObject)
			{
				// This log call reads data.OID, so a null data argument fails here with a
				// NullReferenceException.
				Logger.DoLog("Loading ScaledValueWithTolerances with OID: {0}", data.OID);

				// An already loaded resource object is never reloaded. Non-resource objects are
				// overwritten on every call.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false for the whole load and becomes true only at the very end.
				// If any step below throws, it remains false.
				IsLoaded = false;
				
				//check if need to get server suggested oid
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey (data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);


				// The base class loads the common fields before this object is cached under its
				// final OID.
				base.LoadData(data);

				// The object is registered under the possibly remapped OID, so cache lookups by
				// the server id find it.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				
				#region Associations
				// If the current child has the same OID and object type as the incoming one, it is
				// reloaded in place, so references callers already hold stay valid. Otherwise the
				// child is fetched or created with this object as parent. For example, a current
				// value with OID 10 and incoming OID 10 of the same type is reused, but incoming
				// OID 11 replaces it.
				if ((data.Value != null))
				{
					if (_fieldValue != null && _fieldValue.OID == data.Value.OID && (int)_fieldValue.ObjectType == data.Value.ObjectType_Int)
						_fieldValue.LoadData(data.Value);
					else
						_fieldValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(SessionInstance, data.Value, this, AssociationId.ScaledValueWithTolerances_m_spValue, false);
				}
				else
				{
					// Missing value data clears the child instead of keeping stale content.
					_fieldValue = null;
				}

				// Same reconciliation for the tolerance child, under its own association id.
				if ((data.Tolerance != null))
				{
					if (_fieldTolerance != null && _fieldTolerance.OID == data.Tolerance.OID && (int)_fieldTolerance.ObjectType == data.Tolerance.ObjectType_Int)
						_fieldTolerance.LoadData(data.Tolerance);
					else
						_fieldTolerance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit, ToleranceLimit>(SessionInstance, data.Tolerance, this, AssociationId.ScaledValueWithTolerances_m_spTolerance, false);
				}
				else
				{
					_fieldTolerance = null;
				}

				#endregion
				
				// Resource objects are also kept in the static cache, the same cache
				// OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				
				// The type is set before the completion hook runs, so the hook sees the final
				// object type.
				UpdateObjectType(ObjectType.ScaledValueWithTolerances);

				OnLoadDataComplete(data);
				// Only now can other code treat the object as fully loaded.
				IsLoaded = true;
			}
		}
		

		#region Reload
		/// <summary>
		/// Reloads the data for the object from the server
		/// </summary>
		public override void Reload()
		{
			// Fetches current data for this object from the server by its OID, ParentId and
			// ServerObjectId, then applies it through LoadData. For a resource object that is
			// already loaded, the fetched data is not applied, because of LoadData's early return.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValueWithTolerances.Reload()");
			for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data;
							// The server locates the object through its parent and server object
							// rather than by OID alone.
							data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch (System.ServiceModel.CommunicationException commException)
				{
					// Same retry rules as the constructors: only communication and socket errors
					// are retried.
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
				}
				catch (Exception generalException)
				{
					Logger.DoLog("ScaledValueWithTolerances.Reload(): Got exception!", Logger.LogLevel.Error, generalException);
					throw;
				}
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Scaled value.
		/// </summary>
		[Documentation("Scaled value.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public ScaledValue Value
		{
			// Returns the cached child without a server call. It is null when the data had no
			// value or a delete notification removed it.
			get { return _fieldValue; }
		}

		/// <summary>
		/// Tolerances of the value
		/// </summary>
		[Documentation("Tolerances of the value")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public ToleranceLimit Tolerance
		{
			// Returns the cached tolerance child without a server call. It can be null for the
			// same reasons as Value.
			get { return _fieldTolerance; }
		}
		
		/// <summary>
		/// Returns a list of suggested tolerance values.
		/// </summary>
		[Model(false)]
		public List<double> ToleranceSuggestions
		{
			// Each read makes a new remote call, and nothing is cached. The loop uses break rather
			// than return so the result reaches the shared return below. The result stays null if
			// every attempt ends in a handled communication error.
			get
			{
				List<double> returnValue = null;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							// The server computes the suggestions for the object identified by the
							// three ids.
							returnValue = GetChannel().get_ToleranceSuggestions(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:System.Collections.Generic.List<double> ToleranceSuggestions: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns a list of suggested upper tolerance values.
		/// </summary>
		[Model(false)]
		public List<double> ToleranceSuggestionsUpper
		{
			// Same remote pattern as ToleranceSuggestions, asking for the upper-side suggestions.
			// It returns null when no attempt succeeds.
			get
			{
				List<double> returnValue = null;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = GetChannel().get_ToleranceSuggestionsUpper(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:System.Collections.Generic.List<double> ToleranceSuggestionsUpper: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns a list of suggested lower tolerance values.
		/// </summary>
		[Model(false)]
		public List<double> ToleranceSuggestionsLower
		{
			// Same remote pattern, asking for the lower-side suggestions. It returns null when no
			// attempt succeeds.
			get
			{
				List<double> returnValue = null;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = GetChannel().get_ToleranceSuggestionsLower(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:System.Collections.Generic.List<double> ToleranceSuggestionsLower: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns maximum symetrical tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MaximumSymmetricalTolerance
		{
			// Each read is a remote call. The value starts at 0 and stays 0 if every attempt ends
			// in a handled communication error, so a returned 0 can also mean no answer arrived.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							// The channel result is cast to double before it is stored.
							returnValue = (double)GetChannel().get_MaximumSymmetricalTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MaximumSymmetricalTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns minimum symetrical tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MinimumSymmetricalTolerance
		{
			// Same remote pattern as MaximumSymmetricalTolerance, so it also returns 0 when no
			// attempt succeeds.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = (double)GetChannel().get_MinimumSymmetricalTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MinimumSymmetricalTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns maximum upper tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MaximumUpperTolerance
		{
			// Remote read of the maximum upper tolerance. It returns 0 when no attempt succeeds.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = (double)GetChannel().get_MaximumUpperTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MaximumUpperTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns minimum upper tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MinimumUpperTolerance
		{
			// Remote read of the minimum upper tolerance. It returns 0 when no attempt succeeds.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = (double)GetChannel().get_MinimumUpperTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MinimumUpperTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns maximum lower tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MaximumLowerTolerance
		{
			// Remote read of the maximum lower tolerance. It returns 0 when no attempt succeeds.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = (double)GetChannel().get_MaximumLowerTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MaximumLowerTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Returns minimum lower tolerance for the value.
		/// </summary>
		[Model(false)]
		public double MinimumLowerTolerance
		{
			// Remote read of the minimum lower tolerance. It returns 0 when no attempt succeeds.
			get
			{
				double returnValue = 0;
				for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
						}
						else
						{
							returnValue = (double)GetChannel().get_MinimumLowerTolerance(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
						    catch (System.ServiceModel.CommunicationException commException)
							{
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException socketException)
						    {
							   ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
						    }
						    catch (Exception generalException)
						    {
						    Logger.DoLog("ScaledValueWithTolerances:double MinimumLowerTolerance: Got exception!", Logger.LogLevel.Error, generalException);
							   throw;
						    }
				}
				return returnValue;
			}
		}
		#endregion

		#region Update Notification

		#region Association Handling
		/// <summary>
		/// Reports to the server that this object's association has changed, using the same retry
		/// loop as the other remote calls. In this class, only the two constructors that take an
		/// AssociationId set _aid.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValueWithTolerances.OnUpdatedAssociation()");
			for (int retriesLeft = 0; retriesLeft < SessionInstance.MaxNumberOfRetryAttempts; retriesLeft++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
					}
					else
					{
                        // ServerObjectId is passed in both the first and third argument positions,
                        // and the association id goes over the wire as an int.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch (System.ServiceModel.CommunicationException commException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, commException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, socketException, SessionInstance);
				}
				catch (Exception generalException)
				{
					Logger.DoLog("ScaledValueWithTolerances.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, generalException);
					throw;
				}
			}
		}


		/// <summary>
		/// Resolves the channel on each call from the session manager, by contract name and this
		/// object's session. Every remote call therefore goes to the adapter of the session the
		/// object belongs to.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValueWithTolerances GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValueWithTolerances>("IScaledValueWithTolerances",SessionInstance);
		}
		#endregion
		/// <summary>
		/// Exposes the same session-bound channel through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		#region Process CreateNotification
		/// <summary>
		/// Dispatches on the association id carried by the notification. A child is created only if
		/// the field is empty or holds OID 0, so an existing child with a nonzero OID is kept and
		/// that notification is ignored. Unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ScaledValueWithTolerances_m_spValue:
					if (_fieldValue == null || _fieldValue.OID == 0)
						_fieldValue = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
					break;
				case AssociationId.ScaledValueWithTolerances_m_spTolerance:
					if (_fieldTolerance == null || _fieldTolerance.OID == 0)
						_fieldTolerance = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ToleranceLimit>(SessionInstance, notificationCreate, this);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
			
		#endregion
		#region Process DeleteNotification

		/// <summary>
		/// Compares the deleted OID with the value child first and then with the tolerance child.
		/// The first match is removed from the named server parent, when there is one, and the
		/// field is cleared. Only one field is cleared per call. If neither matches, the custom
		/// hook decides the return value.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldValue != null)
			{
				if (_fieldValue.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
						ServerParentNamed.RemoveSubObject(_fieldValue);
					_fieldValue = null;
					return true;
				}
			}

			if (_fieldTolerance != null)
			{
				if (_fieldTolerance.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
						ServerParentNamed.RemoveSubObject(_fieldTolerance);
					_fieldTolerance = null;
					return true;
				}
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion
		#region Process Update Notification
		/// <summary>
		/// Applies the packets in order. The version and a ref to the field go to
		/// SetVersionAndUpdate, so the helper can replace the child. A NewValue of a different type
		/// makes the cast throw InvalidCastException. Unknown property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int ver = updatePacket.Version;
				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
					case PropertyId.ScaledValueWithTolerances_Value:
						SetVersionAndUpdate<ScaledValue>(PropertyId.ScaledValueWithTolerances_Value, ver, ref _fieldValue, (ScaledValue)updatePacket.NewValue);
						break;
					case PropertyId.ScaledValueWithTolerances_Tolerance:
						SetVersionAndUpdate<ToleranceLimit>(PropertyId.ScaledValueWithTolerances_Tolerance, ver, ref _fieldTolerance, (ToleranceLimit)updatePacket.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion
		#region Find Internal Public Methods
		/// <summary>
		/// Searches object and children by OID.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>Returns the object if found. Null if not found.</returns>
		public override IObject FindObject(int nOid)
		{
			// Adds logging around InternalFindObject. The finally block also runs when an
			// exception is thrown, and then it logs "did not find" before the exception
			// propagates.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindObject({0})", nOid, OID);
			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.FindObject(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("ScaledValueWithTolerances[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				else
					Logger.DoLog("ScaledValueWithTolerances[{1}].FindObject({0}) did not find Object", nOid, OID);
			}

			return returnObject;
		}
		
		/// <summary>
		/// Search object and the entire object hierarchy by OID of the server side object
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>Returns the object if found. Null if not found.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Logging wrapper around InternalFindObjectDeep. It logs and propagates errors the
			// same way FindObject does.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindObjectDeep({0})", nOid, OID);
			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("ScaledValueWithTolerances[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				else
					Logger.DoLog("ScaledValueWithTolerances[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}

			return returnObject;
		}
		
		/// <summary>
		/// Returns a list of this objects server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Indicates if server objects who are not loaded should be in the list</param>
		/// <param name="nHierarchyLevel">Used to assist in the Tabbing that is added when it is rendered as a string.</param>
		/// <param name="dictServerObjects">This is the running list of found objects.  When you call this function at the initial level,
		/// you should pass in an empty collection.  
		/// In your routines you should not create a new collection when you recurse
		/// this function, you should just pass along the parameter from the initial call.
		/// if func(boolean, int, List()); ... func(boolean, int, map) --> map is not a new
		/// reference.   It should be the same reference.
		/// This is useful at the top level for cycle checking.  This should be enough
		/// to say that on the following object graph, one should never store a 
		/// reference to both Pin1 and Pin5 because they are in the same list. 
		/// Board-Tracks[1] --> Pin1 --> NextPin -->-
		/// |				        ^             |   .
		/// |						|_<-- Prev_Pin_<_.
		/// Board-Tracks[2] --> Pin5 --> NextPin -->-
		/// |				        ^             |   .
		/// |						|_<-- Prev_Pin_<_.
		/// You should only store one of the two.  But you should store both Track1 and Track2.
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary must be supplied by the caller, because it is the shared accumulator
			// passed down through the whole recursion. A null dictionary throws before anything is
			// logged.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ScaledValueWithTolerances[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
			finally
			{
				// The count logged is the total in the shared dictionary, including entries added
				// before this call.
				Logger.DoLog("ScaledValueWithTolerances[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Returns a list of this objects sub-objects.
		/// </summary>
		/// <param name="childObjects">This is the running list of found objects.  When you call this function at the initial level,
		/// you should pass in an empty collection.  
		/// In your routines you should not create a new collection when you recurse
		/// this function, you should just pass along the parameter from the initial call.
		/// if func(boolean, int, List()); ... func(boolean, int, map) --> map is not a new
		/// reference.   It should be the same reference.
		/// This is useful at the top level for cycle checking.  This should be enough
		/// to say that on the following object graph, one should never store a 
		/// reference to both Pin1 and Pin5 because they are in the same list. 
		/// </param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list is also a shared accumulator, and this object adds itself to it first.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		/// <summary>
		/// Searches for an object in the hierarchy by server object id.  If found returns the object found.
		/// </summary>
		/// <param name="nServerObjectId">The server object of the object to find.</param>
		/// <returns>Returns the object if found. Null if not found.</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject. It returns null when neither child
			// nor the hook finds the id.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindServerObject({0})", nServerObjectId, OID);
			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.FindServerObject(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("ScaledValueWithTolerances[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
				else
					Logger.DoLog("ScaledValueWithTolerances[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}

			return returnObject;
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy. On an exception, the finally
		/// block logs false before the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool returnVal = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			try
			{
				returnVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
			finally
			{
				Logger.DoLog("ScaledValueWithTolerances[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID);
			}
			
			return returnVal;
		}
		#endregion

		#region Undo Implementation
		/// <summary>
		/// Reads only the first property of the operation. Because this class declares no property
		/// ids of its own for undo, every id goes to OnCustomUndo, and its return value replaces
		/// the stored value.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty up = operation[0];
			PropertyId id = up.Id;
			object value = up.Value;
			switch (id)
			{
				default:
					value = OnCustomUndo(id, value);
					break;
			}

			up.Value = value;
		}
		#endregion
		#region Find Internal Protected Methods
		/// <summary>
		/// Search order: this object, then the value child's subtree, then the value child itself,
		/// then the same two steps for the tolerance child, and finally the hook. For example, if
		/// nOid equals this object's OID, it returns at once without touching the children.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
					return this;

				IObject returnObject = null;
				if (_fieldValue != null)
				{
					// The child is asked to search its own subtree before its OID is compared
					// directly, so a match found inside the child wins.
					returnObject = ((InternalIObject)_fieldValue).InternalFindObject(nOid);
				
					if (returnObject != null)
						return returnObject;

					if (_fieldValue.OID == nOid)
						return _fieldValue;
				}

				if (_fieldTolerance != null)
				{
					returnObject = ((InternalIObject)_fieldTolerance).InternalFindObject(nOid);
				
					if (returnObject != null)
						return returnObject;

					if (_fieldTolerance.OID == nOid)
						return _fieldTolerance;
				}

				returnObject = OnInternalFindObject(nOid);
				return returnObject;
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalFindObject(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		/// <summary>
		/// Same search order as InternalFindObject, but it calls the deep variant on each child so
		/// the search reaches the whole hierarchy.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnObject = null;
				if (OID == nOid)
					return this;

				if (_fieldValue != null)
				{
					returnObject = ((InternalIObject)_fieldValue).InternalFindObjectDeep(nOid);
			
					if (returnObject != null)
						return returnObject;

					if (_fieldValue.OID == nOid)
						return _fieldValue;
				}

				if (_fieldTolerance != null)
				{
					returnObject = ((InternalIObject)_fieldTolerance).InternalFindObjectDeep(nOid);
			
					if (returnObject != null)
						return returnObject;

					if (_fieldTolerance.OID == nOid)
						return _fieldTolerance;
				}

				returnObject = OnInternalFindObjectDeep(nOid);
			
				return returnObject;
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		/// <summary>
		/// This method never matches this object itself. It only asks the value child, then the
		/// tolerance child, then the hook, and returns the first non-null result.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnObject = null;
				if (_fieldValue != null)
				{
					returnObject = ((InternalIObject)_fieldValue).InternalFindServerObject(nServerObjectId);
			
					if (returnObject != null)
						return returnObject;
				}

				if (_fieldTolerance != null)
				{
					returnObject = ((InternalIObject)_fieldTolerance).InternalFindServerObject(nServerObjectId);
			
					if (returnObject != null)
						return returnObject;
				}

				returnObject = OnInternalFindServerObject(nServerObjectId);
			
				return returnObject;
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is an int passed by value, so the increment only affects what the
				// children see. For example, a call with 2 passes 3 to both children and to the
				// hook.
				nHierarchyLevel++;
				
				// Resource-object children are skipped, so their server objects are not collected
				// through this object.
				if (_fieldValue!= null && (!((InternalIObject) _fieldValue).IsResourceObject))
					((InternalIObject)_fieldValue).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				if (_fieldTolerance!= null && (!((InternalIObject) _fieldTolerance).IsResourceObject))
					((InternalIObject)_fieldTolerance).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in pre-order. No
				// duplicate check happens here.
				childObjects.Add(this);
				// Children that are resource objects or named objects are not walked into.
				if (_fieldValue != null && (!((InternalIObject)_fieldValue).IsResourceObject) && (!((InternalIObject) _fieldValue).IsNamedObject))
					((InternalIObject)_fieldValue).InternalGetChildSubObjects(childObjects);
				if (_fieldTolerance != null && (!((InternalIObject)_fieldTolerance).IsResourceObject) && (!((InternalIObject) _fieldTolerance).IsNamedObject))
					((InternalIObject)_fieldTolerance).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		
		/// <summary>
		/// Uses the same order as InternalFindObject, but returns true at the first hit instead of
		/// the object. Without a hit in this object or either child, the hook's answer is returned.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
					return true;

				if (_fieldValue != null)
				{
					if (((InternalIObject)_fieldValue).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (_fieldValue.OID == nOid)
						return true;
				}

				if (_fieldTolerance != null)
				{
					if (((InternalIObject)_fieldTolerance).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (_fieldTolerance.OID == nOid)
						return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception generalException)
			{
				Logger.DoLog("ScaledValueWithTolerances.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, generalException);
				throw;
			}
		}
		#endregion
	}
}
