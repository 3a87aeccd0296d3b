/*
 * Keeps a local, client-side copy of one nozzle cross section record that lives on a remote
 * service, and sends every change to that service before updating the copy. Remote calls share one
 * pattern: take LockObject, then loop until the session's retry limit, checking that the service
 * is alive, calling the channel and breaking on success. Data from creation, Reload or the
 * internal constructors goes through LoadData. Server-side changes arrive as update notifications,
 * and local rollbacks return through IUndo.Undo. The lookup and child-collection methods add
 * logging around their Internal variants, which check this object's own OID before handing off to
 * the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class NozzleCrossSection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region fields
		/// <summary>
		/// Filled by LoadData, which casts the record's Shape_Int straight to the enum, so an
		/// integer with no named member is kept as it is.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape _fieldShape;
		/// <summary>
		/// Only LoadData, a successful setter, ProcessUpdateNotification and IUndo.Undo write these
		/// fields. Getters return them without contacting the service.
		/// </summary>
		private double _fieldInnerWidth;
		private double _fieldInnerLength;
		private double _fieldOuterHeight;
		/// <summary>
		/// Stays false until a load, notification or setter changes it.
		/// </summary>
		private bool _fieldHasTipCube;
		private double _fieldOuterWidth;
		private double _fieldOuterLength;
		/// <summary>
		/// Starts at 2, matching the property's DefaultValue. An instance built by the
		/// association-id constructor never calls LoadData, so it reports 2 here while the other
		/// fields read 0, false or the enum's zero value.
		/// </summary>
		private int _fieldSeparationNumber = 2;
		#endregion
		#region constructors
		#region Generated constructors
		/// <summary>
		/// Runs once the runtime has rebuilt the object graph. It rebinds this object to the
		/// session held in Session.InitializingSessionForDeserialization, puts resource objects
		/// back into that session's static non-server cache under their OID, and only then restores
		/// parent links. If _session is null after the first call, caching is skipped but parents
		/// are still restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
		    SetSessionInstance(Session.InitializingSessionForDeserialization);
		    if ((_session != null) && (IsResourceObject))
		    {
		        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
		    }
		    SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Asks the service to create a new record with the service's own defaults, then loads the
		/// returned data. Unlike the constructors that send initial values, this call is not
		/// wrapped in a TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public NozzleCrossSection()
		{
		    using (new Log4NetRuntimeContextScope("NozzleCrossSection()"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection()");
		        }
		        // Passed by ref to the ReliableChannelHelper calls so they can advance it. The
		        // while condition rereads it on each pass, and only a successful channel call
		        // reaches break.
		        Int32 nNumberOfRetryAttempts = 0;
		        // Holds LockObject across all attempts, so other calls that lock the same object
		        // cannot run between the liveness check, the create call and LoadData. LoadData
		        // takes the same lock again, which Monitor allows on the same thread.
		        lock (LockObject)
		        {
		            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    // When the session reports the service down and is not initializing,
		                    // ForceCheckAlive receives the counter. The continue then jumps back
		                    // to the loop condition without calling the service.
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                        continue;
		                    }
		                    // Create returns a contract object filled by the service. LoadData
		                    // copies it into the fields and registers this proxy in the session's
		                    // object cache.
		                    Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().Create();
		                    LoadData(data);
		                    // Set only after success, so the next call skips the liveness branch.
		                    SessionInstance.IsServiceAlive = true;
		                    break;
		                }
		                catch (System.ServiceModel.CommunicationException ex)
		                {
		                    // Communication and socket failures go to HandleCommunicationError
		                    // together with the counter, and the loop tries again. How soon it
		                    // stops depends on how that helper changes the counter.
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    // Any other exception is logged at Error level and rethrown unchanged,
		                    // which ends construction.
		                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		        }
		    }
		}
		/// <summary>
		/// Same create flow as the parameterless constructor, but the base receives an explicit
		/// session. SessionInstance, the channel lookup and the cache therefore all belong to that
		/// session.
		/// </summary>
		public NozzleCrossSection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session)
		{
		    using (new Log4NetRuntimeContextScope("NozzleCrossSection(ProxyArch.Session session)"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection()");
		        }
		        Int32 nNumberOfRetryAttempts = 0;
		        lock (LockObject)
		        {
		            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                        continue;
		                    }
		                    Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().Create();
		                    LoadData(data);
		                    SessionInstance.IsServiceAlive = true;
		                    break;
		                }
		                catch (System.ServiceModel.CommunicationException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		        }
		    }
		}
		/// <summary>
		/// Wraps contract data already fetched as part of a parent, without calling the service.
		/// The parent link is set before LoadData, and the object is added to the parent's
		/// sub-object cache only after loading.
		/// </summary>
		internal NozzleCrossSection(Contracts.Data.Business.Objects.NozzleCrossSection data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session)
		{
		    SetParent(parent, true, true);
		    LoadData(data);
		    AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as the previous constructor, but it passes false as SetParent's second flag and
		/// stores the association id. OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal NozzleCrossSection(Contracts.Data.Business.Objects.NozzleCrossSection data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session)
		{
		    SetParent(parent, false, true);
		    LoadData(data);
		    _aid = aid;
		    AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a create notification instead of contract data. The notification
		/// goes to the base constructor, the object type is set explicitly, and any attached update
		/// packets are applied through ProcessUpdateNotification. Fields not named in those packets
		/// keep their initial values; for example, SeparationNumber stays 2.
		/// </summary>
		internal NozzleCrossSection(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session, notificationCreate)
		{
		    SetParent(parent, false, true);
		    UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleCrossSection);
		    if (notificationCreate.NotificationUpdate != null)
		    {
		        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		    }
		    // Marked loaded without LoadData, so the values taken from the notification count as
		    // the current state.
		    IsLoaded = true;
		    AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates a proxy for an association without loading data. Every field keeps its initial
		/// value until a notification, Reload or setter changes it.
		/// </summary>
		internal NozzleCrossSection(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session)
		{
		    SetParent(parent, false, true);
		    UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleCrossSection);
		    _aid = aid;
		    // Set before caching so that the parent's sub-object cache never holds this object in
		    // an unloaded state.
		    IsLoaded = true;
		    AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		/// <summary>
		/// Sends only the arguments that are non-null. A null argument leaves the contract object's
		/// own value in place, so the service decides it. OuterHeight and HasTipCube cannot be
		/// passed here and take whatever value the service returns. The whole create runs inside a
		/// TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public NozzleCrossSection(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape? objShape, double? dInnerWidth, double? dInnerLength, double? dOuterWidth, double? dOuterLength, int? nSeparationNumber)
		{
		    using (new Log4NetRuntimeContextScope("NozzleCrossSection"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");
		        }
		        // Opened before the lock and the retries. If an exception escapes the loop, the
		        // using block disposes the scope without reaching Commit.
		        using (TransactionScope scope = new TransactionScope(SessionInstance))
		        {
		            Int32 nNumberOfRetryAttempts = 0;
		            lock (LockObject)
		            {
		                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		                {
		                    try
		                    {
		                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        {
		                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                            continue;
		                        }
		                        // Rebuilt on every attempt, so a retry never reuses a request from
		                        // an earlier pass.
		                        Contracts.Data.Business.Objects.NozzleCrossSection newObject = new Contracts.Data.Business.Objects.NozzleCrossSection();
		                        if (objShape != null)
		                        {
		                           // The enum is sent as its integer; for example, a member with
		                           // value 1 goes out as Shape_Int = 1.
		                           newObject.Shape_Int = (Int32)(objShape.Value);
		                        }
		                        if (dInnerWidth != null)
		                        {
		                           newObject.InnerWidth = (Double)(dInnerWidth.Value);
		                        }
		                        if (dInnerLength != null)
		                        {
		                           newObject.InnerLength = (Double)(dInnerLength.Value);
		                        }
		                        if (dOuterWidth != null)
		                        {
		                           newObject.OuterWidth = (Double)(dOuterWidth.Value);
		                        }
		                        if (dOuterLength != null)
		                        {
		                           newObject.OuterLength = (Double)(dOuterLength.Value);
		                        }
		                        if (nSeparationNumber != null)
		                        {
		                           newObject.SeparationNumber = (Int32)(nSeparationNumber.Value);
		                        }
		                        // The service returns the stored record. LoadData copies the
		                        // returned values rather than the constructor arguments, so values
		                        // the service changed win.
		                        Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().CreateWithInitialData(newObject);
		                        LoadData(data);
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                    catch (System.ServiceModel.CommunicationException ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                    }
		                    catch (System.Net.Sockets.SocketException ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                    }
		                    catch (Exception ex)
		                    {
		                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                        throw;
		                    }
		                }
		            }
		            // Reached when the loop ends, whether through break or because the counter
		            // reached the session's limit.
		            scope.Commit();
		                }
		            }
		}
		/// <summary>
		/// Session-aware form of the constructor above. The transaction scope, the channel lookup
		/// and the cache all use the given session.
		/// </summary>
		public NozzleCrossSection(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape? objShape, double? dInnerWidth, double? dInnerLength, double? dOuterWidth, double? dOuterLength, int? nSeparationNumber, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		    : base(session)
		{
		    using (new Log4NetRuntimeContextScope("NozzleCrossSection"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");
		        }
		        using (TransactionScope scope = new TransactionScope(SessionInstance))
		        {
		            Int32 nNumberOfRetryAttempts = 0;
		            lock (LockObject)
		            {
		                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		                {
		                    try
		                    {
		                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        {
		                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                            continue;
		                        }
		                        Contracts.Data.Business.Objects.NozzleCrossSection newObject = new Contracts.Data.Business.Objects.NozzleCrossSection();
		                        if (objShape != null)
		                        {
		                           newObject.Shape_Int = (Int32)(objShape.Value);
		                        }
		                        if (dInnerWidth != null)
		                        {
		                           newObject.InnerWidth = (Double)(dInnerWidth.Value);
		                        }
		                        if (dInnerLength != null)
		                        {
		                           newObject.InnerLength = (Double)(dInnerLength.Value);
		                        }
		                        if (dOuterWidth != null)
		                        {
		                           newObject.OuterWidth = (Double)(dOuterWidth.Value);
		                        }
		                        if (dOuterLength != null)
		                        {
		                           newObject.OuterLength = (Double)(dOuterLength.Value);
		                        }
		                        if (nSeparationNumber != null)
		                        {
		                           newObject.SeparationNumber = (Int32)(nSeparationNumber.Value);
		                        }
		                        Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().CreateWithInitialData(newObject);
		                        LoadData(data);
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                    catch (System.ServiceModel.CommunicationException ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                    }
		                    catch (System.Net.Sockets.SocketException ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                    }
		                    catch (Exception ex)
		                    {
		                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                        throw;
		                    }
		                }
		            }
		            scope.Commit();
		                }
		            }
		}
		#endregion
		#region loading
		/// <summary>
		/// Entry point used through the base class. It loads only when the data is this type's
		/// contract object; null or any other ObjectBase subtype is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		    Contracts.Data.Business.Objects.NozzleCrossSection nozzleCrossSectionData = data as Contracts.Data.Business.Objects.NozzleCrossSection;
		    if (nozzleCrossSectionData != null)
		    {
		        LoadData(nozzleCrossSectionData);
		    }
		}
		/// <summary>
		/// Copies a contract record into this proxy under LockObject and registers it in the
		/// session cache. The OID is resolved and set before base.LoadData and before caching, so
		/// the cache key is already final. IsLoaded is false during the copy and becomes true only
		/// after OnLoadDataComplete.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.NozzleCrossSection data)
		{
		    lock (LockObject)
		    {
		        // A resource object that is already loaded is never overwritten, so Reload and
		        // later loads leave it as it is.
		        if (IsLoaded && IsResourceObject)
		        {
		            return;
		        }
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Loading NozzleCrossSection with OID: {0}", data.OID_Long);
		        IsLoaded = false;
		        // A negative OID that has an entry in the session's MapOids is replaced by the
		        // mapped value, and the data object is changed as well. For example, with
		        // MapOids[-7] = 4200, data.OID_Long becomes 4200 and the proxy is cached under
		        // 4200. A negative OID with no entry is kept unchanged.
		        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
		        {
		            data.OID_Long = SessionInstance.MapOids[data.OID_Long];
		        }
		        SetOid(data.OID_Long);
		        base.LoadData(data);
		        // Added to the newly-created cache before the fields are copied, under the OID
		        // that was just set.
		        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
		        // No range check is made: any integer becomes an enum value.
		        _fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape)data.Shape_Int;
		        _fieldInnerWidth = data.InnerWidth;
		        _fieldInnerLength = data.InnerLength;
		        _fieldSeparationNumber = data.SeparationNumber;
		        _fieldOuterHeight = data.OuterHeight;
		        _fieldHasTipCube = data.HasTipCube;
		        _fieldOuterWidth = data.OuterWidth;
		        _fieldOuterLength = data.OuterLength;
		        // Resource objects also go into the static cache, the same step OnDeserialization
		        // repeats after deserialization.
		        if (IsResourceObject)
		        {
		            SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
		        }
		        // Sets the same type that the notification and association constructors set
		        // without calling LoadData.
		        UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleCrossSection);
		        OnLoadDataComplete(data);
		        // Set last, so any code that checks IsLoaded under the same lock sees true only
		        // after the whole copy and the completion hook.
		        IsLoaded = true;
		    }
		}
		/// <summary>
		/// Fetches the current record by OID, parent id and server object id and hands it to
		/// LoadData. For a resource object that is already loaded, LoadData returns early, so
		/// Reload leaves its fields unchanged. Unlike the setters, no TransactionScope is opened
		/// here.
		/// </summary>
		public override void Reload()
		{
		    using (new Log4NetRuntimeContextScope("Reload"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection.Reload()");
		        }
		        Int32 nNumberOfRetryAttempts = 0;
		        lock (LockObject)
		        {
		            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                        continue;
		                    }
		                    // The channel is fetched again on each attempt, together with the
		                    // three ids that identify this object on the service.
		                    Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
		                    LoadData(data);
		                    SessionInstance.IsServiceAlive = true;
		                    break;
		                }
		                catch (System.ServiceModel.CommunicationException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		        }
		    }
		}
		#endregion
		#region public properties
		#region Generated public properties
		/// <summary>
		/// Reads return the cached field. Writes follow the pattern that every setter below
		/// repeats.
		/// </summary>
		[Model(true)]
		[Documentation(@"Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape.Rectangle)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape Shape
		{ 
			get
			{
				return _fieldShape;
			}
			// A write is skipped when the new value equals the cached one. Otherwise, inside a
			// TransactionScope and the retry loop, the value is first sent to the service, then
			// the old value is recorded with RollbackManager, and only then is the field replaced.
			// A call that throws therefore changes neither the field nor the rollback record, and
			// the recorded value is always the one from before the change.
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleCrossSectionShape Shape"))
				{
				    // Assigning the current shape again makes no service call and opens no scope.
				    if (_fieldShape.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    // The enum goes to the service as an int, matching Shape_Int
				                    // in the contract.
				                    GetChannel().set_Shape_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
				                    // Must run before the next line, because it reads _fieldShape
				                    // as the value to restore.
				                    RollbackManager.Set(_fieldShape, PropertyId.NozzleCrossSection_Shape, this);
				                    _fieldShape = value;
				                    // Marks the service alive only after both the remote set and
				                    // the local update have finished.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:ProxyBizTypes.NozzleCrossSectionShape Shape: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// Same set flow as Shape; the double is sent unchanged.
		/// </summary>
		[Model(true)]
		[Documentation(@"Inner width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the inner contour;for ellipse/circle, it stands for the 1st diameter of the inner contour")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double InnerWidth
		{ 
			get
			{
				return _fieldInnerWidth;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double InnerWidth"))
				{
				    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Writing
				    // NaN over NaN, or -0.0 over 0.0, therefore returns here without a service
				    // call.
				    if (_fieldInnerWidth.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    // The remote call comes first. If it throws, the old width
				                    // stays in place and nothing is recorded for rollback.
				                    GetChannel().set_InnerWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    RollbackManager.Set(_fieldInnerWidth, PropertyId.NozzleCrossSection_InnerWidth, this);
				                    _fieldInnerWidth = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:double InnerWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// Same set flow as InnerWidth, including the NaN and signed-zero behaviour of the equality
		/// check.
		/// </summary>
		[Model(true)]
		[Documentation(@"Inner length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the inner contour;for ellipse/circle, it stands for the 2nd diameter of the inner contour.(if it is circle, the two diameters are the same)")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double InnerLength
		{ 
			get
			{
				return _fieldInnerLength;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double InnerLength"))
				{
				    if (_fieldInnerLength.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_InnerLength_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    // Records the previous length before it is overwritten, so an
				                    // undo of this change restores exactly that value.
				                    RollbackManager.Set(_fieldInnerLength, PropertyId.NozzleCrossSection_InnerLength, this);
				                    _fieldInnerLength = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:double InnerLength: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// The setter makes no range check: any int, including 0 or a negative value, is sent to
		/// the service as given.
		/// </summary>
		[Model(true)]
		[Documentation(@"Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first with two separations and the second with none. Default: 2")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(2)]
		public int SeparationNumber
		{ 
			get
			{
				return _fieldSeparationNumber;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int SeparationNumber"))
				{
				    if (_fieldSeparationNumber.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_SeparationNumber_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    // Stores the old count under the SeparationNumber id.
				                    // IUndo.Undo later unboxes it with an int cast.
				                    RollbackManager.Set(_fieldSeparationNumber, PropertyId.NozzleCrossSection_SeparationNumber, this);
				                    _fieldSeparationNumber = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:int SeparationNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// RangeValue(0, 100) is an attribute only. The setter shown here sends any double, for
		/// example 150.0, without checking it against that range.
		/// </summary>
		[Model(true)]
		[Documentation(@"Specifies the height of the nozzle tip shape. This can be used to describe grippers which have a rectangular collision outline.")]
		[RangeValue(0, 100)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double OuterHeight
		{ 
			get
			{
				return _fieldOuterHeight;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OuterHeight"))
				{
				    if (_fieldOuterHeight.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_OuterHeight_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    RollbackManager.Set(_fieldOuterHeight, PropertyId.NozzleCrossSection_OuterHeight, this);
				                    _fieldOuterHeight = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:double OuterHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// Same set flow as the other setters. Because of the equality check, writing the current
		/// flag again makes no call.
		/// </summary>
		[Model(true)]
		[Documentation(@"Specifies whether the nozzle tip rectangle in conjunction with the OuterHeight should be used for collision checks.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		public bool HasTipCube
		{ 
			get
			{
				return _fieldHasTipCube;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool HasTipCube"))
				{
				    if (_fieldHasTipCube.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_HasTipCube_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    // Records the old flag as a bool, which the Undo branch for
				                    // HasTipCube casts back.
				                    RollbackManager.Set(_fieldHasTipCube, PropertyId.NozzleCrossSection_HasTipCube, this);
				                    _fieldHasTipCube = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:bool HasTipCube: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// Same set flow as InnerWidth. This property carries no PropertyStereoType attribute.
		/// </summary>
		[Model(true)]
		[Documentation(@"Outer width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the outer contour;for ellipse/circle, it stands for the 1st diameter of the outer contour")]
		[System.ComponentModel.DefaultValue(0)]
		public double OuterWidth
		{ 
			get
			{
				return _fieldOuterWidth;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OuterWidth"))
				{
				    if (_fieldOuterWidth.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_OuterWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    RollbackManager.Set(_fieldOuterWidth, PropertyId.NozzleCrossSection_OuterWidth, this);
				                    _fieldOuterWidth = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:double OuterWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		/// <summary>
		/// Same set flow as OuterWidth.
		/// </summary>
		[Model(true)]
		[Documentation(@"Outer length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the outer contour;for ellipse/circle, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)")]
		[System.ComponentModel.DefaultValue(0)]
		public double OuterLength
		{ 
			get
			{
				return _fieldOuterLength;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OuterLength"))
				{
				    if (_fieldOuterLength.Equals(value))
				    {
				        return;
				    }
				    using (TransactionScope scope = new TransactionScope(SessionInstance))
				    {
				        Int32 nNumberOfRetryAttempts = 0;
				        lock (LockObject)
				        {
				            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
				                        continue;
				                    }
				                    GetChannel().set_OuterLength_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				                    // As in every setter, the rollback record is written only
				                    // after the service has accepted the new value.
				                    RollbackManager.Set(_fieldOuterLength, PropertyId.NozzleCrossSection_OuterLength, this);
				                    _fieldOuterLength = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				                catch (System.ServiceModel.CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (System.Net.Sockets.SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection:double OuterLength: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		#endregion
		#endregion
		#region other public methods
		/// <summary>
		/// Sends the stored association id to the service as an int, using the same retry loop but
		/// no TransactionScope. Apart from the alive flag, no local state changes here.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
		    {
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection.OnUpdatedAssociation()");
		        }
		        Int32 nNumberOfRetryAttempts = 0;
		        lock (LockObject)
		        {
		            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
		                        continue;
		                    }
		                    // Built from the association-id constructor or from the data
		                    // constructor that takes an aid. In other objects, _aid holds whatever
		                    // the base type gives it.
		                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
		                    SessionInstance.IsServiceAlive = true;
		                    break;
		                }
		                catch (System.ServiceModel.CommunicationException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (System.Net.Sockets.SocketException ex)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
		                }
		                catch (Exception ex)
		                {
		                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                    throw;
		                }
		            }
		        }
		    }
		}
		#endregion
		#region methods implementing interfaces
		/// <summary>
		/// Looks up the channel by a fixed name and this object's session on every call. Each retry
		/// iteration calls this again, so every attempt goes back to SessionManager.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleCrossSection GetChannel()
		{
		    return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleCrossSection>(@"INozzleCrossSection", SessionInstance);
		}
		/// <summary>
		/// Gives callers that only know IProxy the same channel the proxy itself uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		#region other private methods
		/// <summary>
		/// The switch has only a default branch, so every create notification goes to
		/// OnCustomProcessCreateNotification whatever its AID.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
		    switch ((PropertyId)notificationCreate.AID_Int)
		    {
		        default:
		            OnCustomProcessCreateNotification(notificationCreate);
		            break;
		    }
		}
		/// <summary>
		/// Delegates fully; the flag returned is whatever the custom hook reports.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
		    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// Applies server-side changes one packet at a time, in order. Each known PropertyId
		/// updates its own field through SetVersionAndUpdate, together with the packet's version.
		/// Unknown ids go to OnCustomProcessUpdateNotification. This method makes no channel call
		/// itself.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
		    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
		    {
		        // Read once per packet and passed along with the new value, so that each field's
		        // version follows the update.
		        Int32 newVersion = notificationUpdatePacket.Version;
		        switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
		        {
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_Shape:
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_Shape, newVersion, ref _fieldShape, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerWidth:
		                // The explicit cast unboxes NewValue, so it must hold a boxed double. A
		                // boxed int here throws InvalidCastException and leaves the remaining
		                // packets unprocessed.
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerWidth, newVersion, ref _fieldInnerWidth, (double)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerLength:
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerLength, newVersion, ref _fieldInnerLength, (double)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_SeparationNumber:
		                // Unboxes as int; the packet must carry exactly an int for this property.
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_SeparationNumber, newVersion, ref _fieldSeparationNumber, (int)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterHeight:
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterHeight, newVersion, ref _fieldOuterHeight, (double)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_HasTipCube:
		                // Unboxes as bool; a packet carrying any other type throws here.
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_HasTipCube, newVersion, ref _fieldHasTipCube, (bool)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterWidth:
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterWidth, newVersion, ref _fieldOuterWidth, (double)notificationUpdatePacket.NewValue);
		                break;
		            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterLength:
		                SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterLength, newVersion, ref _fieldOuterLength, (double)notificationUpdatePacket.NewValue);
		                break;
		            default:
		                // Ids this class does not handle go to the custom hook, so packets for
		                // other properties are not silently dropped here.
		                OnCustomProcessUpdateNotification(notificationUpdatePacket);
		                break;
		        }
		    }
		}
		#endregion
		#region Generated FindObject methods
		/// <summary>
		/// An int widens to Int64 without loss, so both overloads find the same object for the same
		/// id.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObject(int nOid)
		{
		    return FindObject((Int64) nOid);
		}
		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown. In that case theObject is still null, so the log reports that
		/// nothing was found.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
		    IObject theObject = null;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection[{1}]:FindObject({0})", nOid, OID_Long);
		    }
		    try
		    {
		        theObject = InternalFindObject(nOid);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		    finally
		    {
		        // Runs after the return value is fixed, so logging never changes what the method
		        // returns.
		        if (theObject != null)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{2}].FindObject({0}) found object type: {1}", nOid, theObject.GetType().Name, OID_Long);
		        }
		        else
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
		        }
		    }
		    return theObject;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObjectDeep(int nOid)
		{
		    return FindObjectDeep((Int64) nOid);
		}
		/// <summary>
		/// Same as FindObject, but it searches deeply and also opens a logging context scope for
		/// the duration of the call.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
		    using(new Log4NetRuntimeContextScope("FindObjectDeep"))
		    {
		    IObject theObject = null;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		    }
		    try
		    {
		        theObject = InternalFindObjectDeep(nOid);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		    finally
		    {
		        if (theObject != null)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theObject.GetType().Name, OID_Long);
		        }
		        else
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
		        }
		    }
		    return theObject;
		    }
		}
		/// <summary>
		/// Rejects a null dictionary before logging, so the finally block can safely read its
		/// Count. The actual collection happens in InternalGetChildServerObjects.
		/// </summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
		    using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
		    {
		        if (dictServerObjects == null)
		        {
		            throw new ArgumentNullException("dictServerObjects");
		        }
		        if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		        }
		        try
		        {
		            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
		        catch (Exception ex)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		            throw;
		        }
		        finally
		        {
		            // The count logged is the dictionary's total size, including entries the
		            // caller added before this call.
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
		        }
		    }
		}
		/// <summary>
		/// Validates the list, then lets InternalGetChildSubObjects add this object and its sub
		/// objects. Nothing is logged unless the call fails.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    if (childObjects == null)
		    {
		        throw new ArgumentNullException("childObjects");
		    }
		    try
		    {
		        InternalGetChildSubObjects(childObjects);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((Int64) nServerObjectId);
		}
		/// <summary>
		/// Unlike FindObject, the internal search never matches this object itself, because
		/// InternalFindServerObject only asks the hook.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
		    IObject theObject = null;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		    }
		    try
		    {
		        theObject = InternalFindServerObject(nServerObjectId);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		    finally
		    {
		        if (theObject != null)
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, OID_Long);
		        }
		        else
		        {
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
		        }
		    }
		    return theObject;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
		    return IsReferencedInHierarchy((Int64) nOid);
		}
		/// <summary>
		/// Returns true when nOid is this object's own OID or when the hook reports a reference.
		/// The finally block logs the result, which is still false if an exception was thrown.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
		    using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
		    {
		    Boolean bReferenced = false;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting NozzleCrossSection[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		    }
		    try
		    {
		        bReferenced = InternalIsReferencedInHierarchy(nOid);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		    finally
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
		    }
		    return bReferenced;
		    }
		}
		#endregion
		#region Generated IUndo methods
		/// <summary>
		/// Reverts one property from a rollback record. Only the operation's first entry is read:
		/// its id selects the field, and its stored value is cast back to the field's type and
		/// written directly, without a service call. The log line shows the current value next to
		/// the value being restored. Ids this class does not know go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
		    UndoProperty propertyAndValue = operation[0];
		    Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = propertyAndValue.Id;
		    object value = propertyAndValue.Value;
		    switch(propertyId)
		    {
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_Shape:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldShape + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfShape = _fieldShape;
		            // The unboxing cast must match the type recorded by RollbackManager.Set. The
		            // Shape setter passes the enum field itself.
		            _fieldShape = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleCrossSectionShape)value;
		            value = oldValueOfShape;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerWidth:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldInnerWidth + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfInnerWidth = _fieldInnerWidth;
		            // The InnerWidth setter recorded a double, so this cast matches. A null value
		            // would throw NullReferenceException on unboxing.
		            _fieldInnerWidth = (double)value;
		            value = oldValueOfInnerWidth;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_InnerLength:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldInnerLength + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfInnerLength = _fieldInnerLength;
		            _fieldInnerLength = (double)value;
		            value = oldValueOfInnerLength;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_SeparationNumber:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSeparationNumber + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfSeparationNumber = _fieldSeparationNumber;
		            // Matches the int that the SeparationNumber setter recorded.
		            _fieldSeparationNumber = (int)value;
		            value = oldValueOfSeparationNumber;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterHeight:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOuterHeight + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfOuterHeight = _fieldOuterHeight;
		            _fieldOuterHeight = (double)value;
		            value = oldValueOfOuterHeight;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_HasTipCube:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasTipCube + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfHasTipCube = _fieldHasTipCube;
		            _fieldHasTipCube = (bool)value;
		            value = oldValueOfHasTipCube;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterWidth:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOuterWidth + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfOuterWidth = _fieldOuterWidth;
		            _fieldOuterWidth = (double)value;
		            value = oldValueOfOuterWidth;
		            break;
		        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleCrossSection_OuterLength:
		            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOuterLength + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
		            var oldValueOfOuterLength = _fieldOuterLength;
		            _fieldOuterLength = (double)value;
		            value = oldValueOfOuterLength;
		            break;
		        default:
		            // Hands unknown property ids and their values to the custom undo hook.
		            value = OnCustomUndo(propertyId, value);
		            break;
		    }
		}
		#endregion
		#region Generated InternalFindObject methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObject(int nOid)
		{
		    return InternalFindObject((Int64) nOid);
		}
		/// <summary>
		/// Checks for a self match first. Otherwise the hook's result is cast with as, so a hook
		/// that returns something other than an IObject yields null instead of throwing.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
		    try
		    {
		        if (OID_Long == nOid)
		        {
		            return this;
		        }
		        return OnInternalFindObject(nOid) as IObject;
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObjectDeep(int nOid)
		{
		    return InternalFindObjectDeep((Int64) nOid);
		}
		/// <summary>
		/// Same self check as InternalFindObject, but it falls back to the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
		    try
		    {
		        if (OID_Long == nOid)
		        {
		            return this;
		        }
		        return OnInternalFindObjectDeep(nOid) as IObject;
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
		    return InternalFindServerObject((Int64) nServerObjectId);
		}
		/// <summary>
		/// Has no self check; the result comes entirely from the hook, cast with as.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
		    try
		    {
		        return OnInternalFindServerObject(nServerObjectId) as IObject;
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
		    try
		    {
		        // The level is raised before the hook, so a caller passing 0 hands 1 to the hook.
		        // The int is passed by value, so the caller's own variable does not change.
		        nHierarchyLevel++;
		        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		    try
		    {
		        // This object is added before its children. For a list that starts empty, this
		        // object is therefore its first element.
		        childObjects.Add(this);
		        OnInternalGetChildSubObjects(childObjects);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
		    return InternalIsReferencedInHierarchy((Int64) nOid);
		}
		/// <summary>
		/// Returns true at once on a self match, without consulting the hook.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
		    try
		    {
		        if (OID_Long == nOid)
		        {
		            return true;
		        }
		        return OnInternalIsReferencedInHierarchy(nOid);
		    }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"NozzleCrossSection.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
		#endregion
	}
}
