/*
 * Client-side proxy for a segment object that a remote service keeps. Constructors ask the service
 * channel to create the object and pass the returned data contract through LoadData. Property
 * setters send each change to the service first, then update the local field and record an undo
 * entry. Update notifications and Undo change the local fields without calling the service. Each
 * remote call uses the same loop: lock LockObject, retry while retries is below
 * SessionInstance.MaxNumberOfRetryAttempts, check liveness through ReliableChannelHelper, and let
 * HandleCommunicationError deal with communication and socket failures. The nozzle type is held as
 * an OID in a Coupler plus a cached NozzleType instance that is looked up only when a getter or a
 * search needs it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyIntf = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class Segment
	/// <summary>
	/// Serializable and IDeserializationCallback work together: after the runtime rebuilds the
	/// fields, OnDeserialization attaches the object to a session and restores its cache entry and
	/// parent links.
	/// </summary>
	[Serializable()]
	public sealed class Segment : ProxyBase.NonServerObjectBase, IDeserializationCallback, ProxyIntf.IProxy, ProxyIntf.IUndo
	{

		#region Private Fields

		/// <summary>
		/// Written only in OnLoadDataSpecialMappings, from the SegmentPosition of a Segment data
		/// contract; this class has no setter or notification case for it.
		/// </summary>
		private int                                                                     _fieldSegmentPosition;

		/// <summary>
		/// Local copy of SegmentIndex. It is written by LoadData, by the SegmentIndex setter after
		/// the service call returns, by Segment_SegmentIndex update notifications, and by Undo.
		/// </summary>
		private int                                                                     _fieldSegmentIndex;

		/// <summary>
		/// Cached NozzleType instance for the OID held in _fieldNozzleTypeId. Null means either
		/// that it has not been looked up yet or that there is no nozzle type. LoadData resets it
		/// to null so the next read looks it up again against the new OID.
		/// </summary>
		private NozzleType                                                              _fieldNozzleType      = null;

		/// <summary>
		/// Holds the nozzle type OID and whether it is loaded. It is readonly, so the same Coupler
		/// is reused: every change goes through SetOID, and clearing the reference stores 0L.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler                                      _fieldNozzleTypeId    = new ProxyArch.Objects.Coupler();

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates the segment on the service with an optional index and nozzle type, using the
		/// session picked by the base class's parameterless constructor. A null nSegmentIndex
		/// leaves the contract's SegmentIndex at its default, and a null objNozzleType leaves
		/// NozzleType_Long unset.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment(int? nSegmentIndex, NozzleType objNozzleType)
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
		    }

            // The creation runs inside a TransactionScope on the session; Commit is reached only
            // if the retry loop exits without an exception.
            using (var scope = new TransactionScope(SessionInstance))
            {
                // Counter shared with ReliableChannelHelper by ref; only those helper calls change
                // it, and the loop relies on them to move it toward MaxNumberOfRetryAttempts.
                int retries = 0;

                // LockObject serialises this object's remote calls and LoadData, which also locks
                // it; the lock is re-entrant, so the nested LoadData call does not block.
                lock (LockObject)
                {
                    // The loop ends in one of three ways: break after a successful call, rethrow
                    // of an exception that is not a communication error, or retries reaching the
                    // maximum. If MaxNumberOfRetryAttempts is 0 the body never runs and no create
                    // call is made.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                // While the session is still initializing, the liveness check is
                                // skipped and the create call is tried directly; the existing
                                // comment gives deadlock as the reason.
                                if (SessionInstance.IsInitializing)
                                {
                                    //skip checking, maybe causes a dead lock
                                }
                                else
                                {
                                    // ForceCheckAlive may change retries; continue then sends
                                    // control back to the loop condition instead of calling a
                                    // channel that was just reported dead.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                            }
                            // A fresh contract is built on every attempt, so a retry never reuses
                            // state from a failed call.
                            DataContract.Segment contract = new DataContract.Segment();
                            if (nSegmentIndex != null)
                            {
                                contract.SegmentIndex = (int)nSegmentIndex;
                            }
                            if (objNozzleType != null)
                            {
                                contract.NozzleType_Long = objNozzleType.OID_Long;
                            }
                            // The service returns the created contract, and LoadData takes the OID
                            // and fields from it, so this object is bound to the new server-side
                            // instance only after the call succeeds.
                            LoadData(GetChannel().CreateWithInitialData(contract));
                            // Set only after a successful call, so a later call skips the liveness
                            // check until something clears this flag again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            // Communication and socket failures are handed to the helper, which
                            // decides from retries and the session whether the loop runs again;
                            // the loop has no separate counting of its own.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown, which leaves the loop
                            // and the using block before Commit.
                            Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Runs after the loop exits, whether it broke out on success or ran out of retries
                // without an exception.
                scope.Commit();
            }
		}

		/// <summary>
		/// Same flow as the obsolete overload, but base(session) binds the proxy to the given
		/// session. That makes SessionInstance, the channel lookup and the object cache all use
		/// that adapter's session.
		/// </summary>
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyArch.Objects.Session session)
			: base(session)
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
		    }

            using (var scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                if (SessionInstance.IsInitializing)
                                {
                                    //skip checking, maybe causes a dead lock
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                            }
                            DataContract.Segment contract = new DataContract.Segment();
                            if (nSegmentIndex != null)
                            {
                                contract.SegmentIndex = (int)nSegmentIndex;
                            }
                            if (objNozzleType != null)
                            {
                                contract.NozzleType_Long = objNozzleType.OID_Long;
                            }
                            LoadData(GetChannel().CreateWithInitialData(contract));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
		}

		/// <summary>
		/// Adds an optional SegmentInfo to the initial contract, written through the contract's
		/// typed SegmentInfo property. Unlike the other constructors, it always runs
		/// ForceCheckAlive when the service is not alive, with no exception for initialization, and
		/// it does not set IsServiceAlive after success.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyBizTypes.SegmentInfo? objSegmentInfo)
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.SegmentInfo)(int)objSegmentInfo)");
		    }

            using (var scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            DataContract.Segment contract = new DataContract.Segment();
                            if (nSegmentIndex != null)
                            {
                                contract.SegmentIndex = (int)nSegmentIndex;
                            }
                            if (objNozzleType != null)
                            {
                                contract.NozzleType_Long = objNozzleType.OID_Long;
                            }
                            if (objSegmentInfo != null)
                            {
                                // The proxy enum is cast straight to the contract enum, so the two
                                // must share numeric values.
                                contract.SegmentInfo = (DataContractTypes.SegmentInfo)objSegmentInfo;
                            }
                            LoadData(GetChannel().CreateWithInitialData(contract));
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentInfo? objSegmentInfo): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
		}

		/// <summary>
		/// Session-bound variant of the SegmentInfo overload. Here the value goes through
		/// SegmentInfo_Int as a plain int instead of the contract's enum property.
		/// </summary>
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyBizTypes.SegmentInfo? objSegmentInfo, Session session)
			: base(session)
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.SegmentInfo)(int)objSegmentInfo)");
		    }

            using (var scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            DataContract.Segment contract = new DataContract.Segment();
                            if (nSegmentIndex != null)
                            {
                                contract.SegmentIndex = (int)nSegmentIndex;
                            }
                            if (objNozzleType != null)
                            {
                                contract.NozzleType_Long = objNozzleType.OID_Long;
                            }
                            if (objSegmentInfo != null)
                            {
                                // Casting the nullable enum to int works because the null check
                                // above guarantees a value.
                                contract.SegmentInfo_Int = (int)objSegmentInfo;
                            }
                            LoadData(GetChannel().CreateWithInitialData(contract));
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentInfo? objSegmentInfo, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
		}

		#endregion

		#region Internal Constructors

		/// <summary>
		/// The as-cast ignores any contract that is not a Segment. For a Segment, only
		/// SegmentPosition is copied here; the other fields are handled in LoadData.
		/// </summary>
		internal override void OnLoadDataSpecialMappings(DataContractArch.BaseClasses.NonServerObjectBase data)
		{
		    DataContract.Segment dataRef = data as DataContract.Segment;

		    if ( dataRef != null )
		    {
				_fieldSegmentPosition = dataRef.SegmentPosition;
			}
		}



        /// <summary>
        /// Order matters: the session has to be set first, because the cache registration below
        /// reads _session. Resource objects are put back into the session's static non-server cache
        /// under their OID, and only then are parent links restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
    	    // A deserialized object carries no usable session, so it is attached to the session
    	    // that the deserialization process has marked as initializing.
    	    SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #region Constructors 


        /// <summary>
        /// Creates an empty segment with Create(), with no initial data. Unlike the parameterised
        /// constructors, there is no TransactionScope around the call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment()
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment()");
		    }

            int retries = 0;
            lock(LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            if (SessionInstance.IsInitializing)
                            {
                                //skip checking, maybe causes a dead lock
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                        }

                        // The returned contract supplies the OID assigned by the service, and
                        // LoadData binds this proxy to it.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("Segment(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// Session-bound variant of the parameterless constructor, with the same retry loop and no
		/// transaction scope.
		/// </summary>
		public Segment(ProxyArch.Objects.Session session)
			: base(session)
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment()");
		    }

            int retries = 0;
            lock(LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            if (SessionInstance.IsInitializing)
                            {
                                //skip checking, maybe causes a dead lock
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("Segment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		#endregion





		#region Internal Constructors

		/// <summary>
		/// Wraps contract data that already exists under a parent. The parent is set before
		/// LoadData so that loading and caching see it, and the object is then registered in the
		/// parent's sub-object cache.
		/// </summary>
		internal Segment(DataContract.Segment data, ProxyIntf.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
		    SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also stores the association ID, which
		/// OnUpdatedAssociation later sends to the service, and it passes false as SetParent's
		/// second argument.
		/// </summary>
		internal Segment(DataContract.Segment data, ProxyIntf.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification instead of a data contract, so LoadData is
		/// not called. The object type is set explicitly, any update bundled with the notification
		/// is applied to the local fields, and IsLoaded is set by hand.
		/// </summary>
		internal Segment(ProxyIntf.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
		    SetParent(parent, false, true);
		    UpdateObjectType(ProxyTypes.ObjectType.Segment);

		    // A create notification may carry no update part; in that case the fields keep their
		    // initial values, and the nozzle reference stays unloaded.
		    if (notificationCreate.NotificationUpdate != null)
		    {
		        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		    }
            
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a placeholder under a parent with only an association ID and no data. It is
		/// marked loaded straight away, so its fields stay at their defaults until notifications or
		/// a reload fill them.
		/// </summary>
		internal Segment(ProxyIntf.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base(session)
		{
		    SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.Segment);
		    _aid = aid;
		    IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		#endregion




		/// <summary>
		/// Entry point for loading from the shared base type: Segment contracts go to LoadData, and
		/// any other contract is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
		{
		    DataContract.Segment dataRef = data as DataContract.Segment;

		    if ( dataRef != null )
		    {
		        LoadData(dataRef);
		    }
		}



		/// <summary>
		/// Copies a contract into this proxy under the lock. A resource object that is already
		/// loaded is never reloaded, so later calls, including Reload, change nothing for it.
		/// </summary>
		internal void LoadData(DataContract.Segment data)
		{
		    lock(LockObject)
		    {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading Segment with OID: {0}", data.OID_Long);
				
                // IsLoaded stays false while loading. If any step below throws, it remains false
                // and a later LoadData call is not blocked by the early return.
                IsLoaded = false;
				
                // Negative OIDs are temporary IDs. If the session has mapped one, the permanent
                // OID replaces it in the contract itself. For example, OID -5 with MapOids[-5] =
                // 1200 is loaded and cached as 1200, while an unmapped -5 is kept unchanged.
                if (data.OID_Long < 0l)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
				
                // The OID is set before base.LoadData and before both cache registrations, so
                // every one of them uses the mapped value.
                SetOid( data.OID_Long );
				
                // Load base data.
                base.LoadData(data);

                // BO-Level
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				
                // SegmentIndex is copied directly. SegmentInfo has no local field and is always
                // read from the service.
                _fieldSegmentIndex = data.SegmentIndex;
				
                // Only the OID is stored. Clearing the cached instance makes the NozzleType getter
                // look it up again against the new OID instead of returning an instance from
                // before the reload.
                _fieldNozzleTypeId.SetOID(data.NozzleType_Long, SessionInstance);
                _fieldNozzleType = null;
				
                // Resource objects are also kept in the static cache, which is the same
                // registration OnDeserialization restores.
                if ( IsResourceObject )
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				
                // Ensure the object type is now updated
                UpdateObjectType(ProxyTypes.ObjectType.Segment);
				
                // Called after all fields are set, so anything run from this hook sees the fully
                // loaded state, but IsLoaded is still false at that point.
                OnLoadDataComplete(data);

                IsLoaded = true;
		    }
		}



		/// <summary>
		/// Fetches the current server state by OID, parent ID and server object ID and passes it
		/// through LoadData, which skips loaded resource objects. No transaction scope is opened.
		/// </summary>
		public override void Reload()
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment.Reload()");
		    }

            int retries = 0;

            lock(LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            if (SessionInstance.IsInitializing)
                            {
                                //skip checking, maybe causes a dead lock
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                        }

                        DataContract.Segment resData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(resData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("Segment.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		#region Public Properties (Fields)

		/// <summary>
		/// Index in the Static SegmentCollection of the AttachableHead Type.
		/// </summary>
		[DefaultValue(0)]			[Documentation("Index in the Static SegmentCollection of the AttachableHead Type.")]			[Model(true)]			[PropertyStereoType(PropertyType.Primitive)]		public int SegmentIndex
		{
		    // Returns the locally held value without a remote call, so it reflects only what was
		    // loaded, set or notified.
		    get
		    {
                return _fieldSegmentIndex;
			}
		    set
			{
		        // Setting the current value returns at once, with no service call, no undo entry
		        // and no transaction.
		        if (_fieldSegmentIndex.Equals(value)) { return; }
				using (var scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;

                    lock(LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    if (SessionInstance.IsInitializing)
                                    {
                                        //skip checking, maybe causes a dead lock
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                }

                                // The service is called before anything changes locally, so if
                                // this call fails, the local field and the undo history stay as
                                // they were.
                                GetChannel().set_SegmentIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Creates the undo operation
                                RollbackManager.Set(_fieldSegmentIndex, PropertyId.Segment_SegmentIndex, this);

                                // RollbackManager.Set has to receive the old value before it is
                                // overwritten here, because Undo later restores exactly what was
                                // recorded.
                                _fieldSegmentIndex = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("Segment:int SegmentIndex: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached only when the loop exits without an exception.
                    scope.Commit();
				}
			}
		}

		/// <summary>
		/// Specify the type of the nozzle assigned to the segment
		/// </summary>
		[Documentation("Specify the type of the nozzle assigned to the segment")]
		[DefaultValue(null)]				[Model(true)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]				[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	    [ExtendedEditor("AllowedNozzleTypesOnThisSegment")]
		public NozzleType NozzleType
		{
		    get
		    {
		        try
		        {
		            // The instance is looked up only when it is not cached and the coupler holds a
		            // loaded OID. The result is kept in the field, so later reads return it
		            // directly, and with no loaded OID the getter returns null.
		            if ( _fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded )
		            {
		                _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldNozzleTypeId);
		            }
		            return _fieldNozzleType;
				}
				catch (Exception ex)
				{
				    Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
				    throw;
				}
			}
            set
			{
                // The early return covers two cases: an equal, already looked-up instance, and
                // null when no OID is loaded. Because the comparison uses the cached field, a
                // value equal to a reference that has not been looked up yet is still sent to the
                // service.
                if ((_fieldNozzleType != null && _fieldNozzleType.Equals(value)) || (_fieldNozzleTypeId.IsLoaded == false && value == null) ) { return; }
                // The session check on the new value runs before the transaction and before any
                // remote call.
                ValidateObjectSessionInstances(value);
				using (var scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;

                    lock(LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    if (SessionInstance.IsInitializing)
                                    {
                                        //skip checking, maybe causes a dead lock
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                }

                                // Two different service methods are used. A non-null value is sent
                                // with set_NozzleTypeRef_Long and its OID; clearing is sent with
                                // set_NozzleType_Long and null.
                                if (value != null)
                                {
                                    GetChannel().set_NozzleTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, (long)value.OID_Long);
                                    // The coupler takes the new OID. The undo entry then records
                                    // the previously cached instance, which Undo puts back
                                    // together with its OID.
                                    _fieldNozzleTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // Creates the undo operation
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.Segment_NozzleTypeRef, this);
                                    _fieldNozzleType = value;
                                }
                                else
                                {
                                    GetChannel().set_NozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // Clearing stores OID 0L in the coupler, the same value Undo
                                    // uses when it restores a null nozzle type.
                                    _fieldNozzleTypeId.SetOID(0L, SessionInstance);
                                    // Creates the undo operation
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.Segment_NozzleTypeRef, this);
                                    _fieldNozzleType = null;
                                }


                                SessionInstance.IsServiceAlive = true;

                                break;

                            }
                            catch (System.ServiceModel.CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Committed only after the loop exits without an exception, with both the
                    // remote and the local change done.
                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// For optimization, a head's nozzles must either be all 'fixed' or all 'unfixed'  ('fixed' will not be changed by optimization).
		/// </summary>
		[DefaultValue(ProxyBizTypes.SegmentInfo.Undefined)]			[Documentation("For optimization, a head's nozzles must either be all 'fixed' or all 'unfixed'  ('fixed' will not be changed by optimization).")]			[Model(false)]		public ProxyBizTypes.SegmentInfo SegmentInfo
		{
		    // SegmentInfo has no local copy: each read is a remote call inside the retry loop. If
		    // the loop exits without a successful call, for example when MaxNumberOfRetryAttempts
		    // is 0, the getter returns Undefined.
		    get
		    {
		        ProxyBizTypes.SegmentInfo value = ProxyBizTypes.SegmentInfo.Undefined;
                lock(LockObject)
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive)
                            {
                                if (SessionInstance.IsInitializing)
                                {
                                    //skip checking, maybe causes a dead lock
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                            }

                            // The service returns an int, and the cast keeps any number as is,
                            // including values with no named member in SegmentInfo.
                            value = (ProxyBizTypes.SegmentInfo)GetChannel().get_SegmentInfo_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return value;
			}
		    // Unlike the other setters, this one has no equality check and writes no undo entry,
		    // so every assignment goes to the service and Undo cannot reverse it.
		    set
			{
				using (var scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;

                    lock(LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    if (SessionInstance.IsInitializing)
                                    {
                                        //skip checking, maybe causes a dead lock
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                }
                                
                                // The enum is sent as an int, matching the int that the getter
                                // casts back.
                                GetChannel().set_SegmentInfo_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
				}
			}
		}

		#endregion

		#region Protected Methods



		/// <summary>
		/// Sends the stored association ID to the service as an int, using the same retry loop and
		/// no transaction scope.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    if ( Logger.IsDebugEnabled )
		    {
                Logger.DoLog("Starting Segment.OnUpdatedAssociation()");
		    }

            int retries = 0;
            lock(LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            if (SessionInstance.IsInitializing)
                            {
                                //skip checking, maybe causes a dead lock
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                        }

                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exCommunication,SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exSocket,SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("Segment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		#endregion



		#region	Helpers

		/// <summary>
		/// The channel is looked up by the contract name "ISegment" and this object's session on
		/// every call, so each retry attempt asks SessionManager for its current channel.
		/// </summary>
		private Service.ISegment GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<Service.ISegment>("ISegment", SessionInstance);
		}

		/// <summary>
		/// Exposes the same session-specific channel through the IProxy interface.
		/// </summary>
		Object ProxyIntf.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Interface IProxy

		#region Notification Handling

		/// <summary>
		/// Create notifications for sub-objects are handed entirely to the custom hook; this class
		/// keeps no sub-object collections of its own.
		/// </summary>
		internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Whether a deleted sub-object was handled here is decided entirely by the custom hook's
		/// return value.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
		    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order, with no remote call and no undo entry. The two known
		/// property IDs update local fields together with the packet's version, and any other ID
		/// goes to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				
				switch (packet.PropertyId_Int)
				{
					case ((int)ProxyTypes.PropertyId.Segment_NozzleTypeRef):
						// Both the cached instance (by ref) and the coupler are passed, so the
						// reference and its OID are updated together from the new long value.
						SetVersionAndUpdateReference<NozzleType>(ProxyTypes.PropertyId.Segment_NozzleTypeRef, version, ref _fieldNozzleType, _fieldNozzleTypeId, (long)packet.NewValue);
						break;
						
					case ((int)ProxyTypes.PropertyId.Segment_SegmentIndex):
						// The packet's value is cast to int before it is stored in the local index
						// field.
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.Segment_SegmentIndex, version, ref _fieldSegmentIndex, (int)packet.NewValue);
						break;
						
					default:
			            OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion



        /// <summary>
        /// Every int fits in a long, so the widening forwards any OID unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyIntf.IObject FindObject(int nOid)
		{
            return FindObject((long)nOid);
		}



		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when the
		/// search throws; in that case value is still null, so "did not find" is logged after the
		/// error.
		/// </summary>
		public override ProxyIntf.IObject FindObject(long nOid)
		{
		    ProxyIntf.IObject value = null;


            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting Segment[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                value = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("Segment[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Segment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

		    return value;
		}


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyIntf.IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper around InternalFindObjectDeep, which also looks through the nozzle type and
		/// its hierarchy.
		/// </summary>
		public override ProxyIntf.IObject FindObjectDeep(long nOid)
		{
		    ProxyIntf.IObject value = null;


            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting Segment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                value = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("Segment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Segment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

		    return value;
		}

		/// <summary>
		/// A null dictionary is rejected before any logging or traversal. The finally block logs
		/// how many entries the dictionary holds, counting any that were there before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
		{
		    if (dictServerObjects == null)
		    {
                throw new ArgumentNullException("dictServerObjects");
		    }



            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting Segment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Segment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
		}

		/// <summary>
		/// Rejects a null list, then fills it through InternalGetChildSubObjects; entries added
		/// before an exception stay in the list.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyIntf.IObject> childObjects)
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
                Logger.DoLog("Segment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyIntf.IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wraps InternalFindServerObject with the same logging of the outcome as FindObject.
		/// </summary>
		public override ProxyIntf.IObject FindServerObject(long nServerObjectId)
		{
		    ProxyIntf.IObject value = null;


            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting Segment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                value = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("Segment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Segment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

		    return value;
		}


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy. On an exception the finally block logs false
		/// before the exception leaves the method.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
		    bool value = false;


            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting Segment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                value = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Segment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, OID_Long);
            }

		    return value;
		}


		#region IUndo implementation
		
		/// <summary>
		/// Only the first entry of the operation is used. Its value is written back into the
		/// matching local field, with no call to the service, and property IDs this class does not
		/// own go to OnCustomUndo.
		/// </summary>
		void ProxyIntf.IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];

			PropertyId propertyId = undoProperty.Id;
			Object undoValue = undoProperty.Value;
			
			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propertyId)
			{            
				case ProxyTypes.PropertyId.Segment_NozzleTypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldNozzleType == null ? "" : _fieldNozzleType.ToString()) + "] Orig Value = [" + (undoValue != null ? undoValue.ToString() : "") + "].", "Undo");

				    NozzleType tempProxyBiz_NozzleType = _fieldNozzleType;
					// The recorded value is the instance that the NozzleType setter stored, or
					// null. The coupler is then set to that instance's OID, or to 0L, so the
					// reference and its OID agree again.
					_fieldNozzleType = (NozzleType)undoValue;
                    if (_fieldNozzleType != null)
                    {
                        _fieldNozzleTypeId.SetOID(_fieldNozzleType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldNozzleTypeId.SetOID(0L, SessionInstance);
                    }
					undoValue = tempProxyBiz_NozzleType;
					
					break;

				case ProxyTypes.PropertyId.Segment_SegmentIndex:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSegmentIndex.ToString() + "] Orig Value = [" + (undoValue != null ? undoValue.ToString() : "") + "].", "Undo");

					object tempSegmentIndex = _fieldSegmentIndex;
					// The recorded value is the int the SegmentIndex setter passed to
					// RollbackManager, so unboxing it back to int succeeds.
					_fieldSegmentIndex = (int)undoValue;
					undoValue = tempSegmentIndex;
					break;

 
				default:
					// Custom properties are restored by the hook, which returns the value to keep.
					undoValue = OnCustomUndo((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propertyId, undoValue);
					break;
			}
		}


		#endregion

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
		}



		/// <summary>
		/// Matches only this object by OID and then asks the custom hook. Unlike the deep search,
		/// it does not look into the nozzle type.
		/// </summary>
		public override ProxyIntf.IObject InternalFindObject(long nOid)
		{
		    try
		    {
                // Search self.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                    return OnInternalFindObject(nOid);
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyIntf.IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
		}



		/// <summary>
		/// Search order: this object, then the nozzle type itself, then the nozzle type's own
		/// hierarchy, then the custom hook. The first match wins.
		/// </summary>
		public override ProxyIntf.IObject InternalFindObjectDeep(long nOid)
		{
		    try
		    {
                ProxyIntf.IObject returnObject = null;

                // Search self.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
        
                // Search sub objects.
        
                // SubObject NozzleType.

                if ( _fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded )
                {
                    // As a side effect, the search looks up the nozzle type and caches it in the
                    // field, just as the property getter does.
                    _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldNozzleTypeId);
                }
				
                if (_fieldNozzleType != null)
                {
                    if (_fieldNozzleType.OID_Long == nOid)
                    {
                        return _fieldNozzleType;
                    }
                    returnObject = ((ProxyIntf.InternalIObject)_fieldNozzleType).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                returnObject = OnInternalFindObjectDeep(nOid);
                
                return returnObject;
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyIntf.IObject InternalFindServerObject(int nServerObjectId)
		{
            return InternalFindServerObject((long)nServerObjectId);
		}



		/// <summary>
		/// Compares the coupler's OID with the requested server object ID, so a nozzle type can
		/// match before its instance has been looked up. The instance is then looked up and cached
		/// before it is returned.
		/// </summary>
		public override ProxyIntf.IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
		    {
                if ( _fieldNozzleTypeId.IsLoaded && _fieldNozzleTypeId.OID == nServerObjectId)
                {
                    if ( _fieldNozzleType == null )
                    {
                        _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldNozzleTypeId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                    return _fieldNozzleType;
                }

                // Called only when the nozzle type does not match.
                return OnInternalFindServerObject(nServerObjectId);
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
		{
		    try
		    {
                // The level goes up once, so the nozzle type is recorded one level below the
                // caller: a call with level 0 adds it with level 1.
                ++nHierarchyLevel;
				
                // With bOnlyIncludeLoaded true, a nozzle type that has not been looked up is
                // skipped entirely instead of being loaded.
                if (bOnlyIncludeLoaded == false && _fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                {
                    _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldNozzleTypeId);
                }
                if (_fieldNozzleType != null && _fieldNozzleType.IsServerObject)
                {
                    // A server object already in the dictionary keeps its first recorded level,
                    // but its own children are still visited.
                    if (!dictServerObjects.ContainsKey(_fieldNozzleType))
                    {
                        dictServerObjects.Add(_fieldNozzleType, nHierarchyLevel);
                    }
                    ((ProxyIntf.InternalIObject)_fieldNozzleType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}

		/// <summary>
		/// Adds this segment and lets the hook add more. The nozzle type reference is not added as
		/// a sub-object.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyIntf.IObject> childObjects)
		{
		    try
		    {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return InternalIsReferencedInHierarchy((long)nOid);
		}



		/// <summary>
		/// Unlike the deep search, this method never looks up the nozzle type. A reference that has
		/// not been looked up yet is not checked here, and the custom hook decides the result.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
		    try
		    {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldNozzleType != null)
                {
                    if (_fieldNozzleType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyIntf.InternalIObject)_fieldNozzleType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("Segment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		}





		#endregion

        #endregion
	}

	#endregion
}
