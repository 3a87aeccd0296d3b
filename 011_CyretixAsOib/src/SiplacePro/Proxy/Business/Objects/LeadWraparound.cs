/*
 * Mirrors one remote lead-wraparound object. It caches eight values: color, reflectivity, two size
 * tolerances, width, length, notch width and a bright flag. Two fixed angles are also exposed.
 * Constructors either ask the service to create the object or build it from data or notifications
 * already received; data objects from the service always pass through LoadData, which maps
 * temporary OIDs, registers the object in the session cache and copies the fields. Each setter
 * calls the service first, then records the old value with RollbackManager, then updates the
 * field, inside a TransactionScope, and IUndo.Undo later swaps a recorded value back. Every remote
 * call shares one retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts.
 */
using System.ServiceModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable and IDeserializationCallback work as a pair: after the runtime rebuilds an
    /// instance, OnDeserialization reattaches it to a session, to the static cache and to its
    /// parents. The class is sealed, so the overrides declared here are final for this type.
    /// </summary>
    [Serializable]
    public sealed class LeadWraparound : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Constructors
        /// <summary>
        /// Takes no session argument, so SessionInstance is whatever the parameterless base
        /// constructor provides. Apart from that and its error text, the body is the same as the
        /// session-taking overload below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter." +
        " Please use LeadWraparound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadWraparound(Nullable<Color> objColor, Nullable<Int32> nReflectivity, Nullable<Double> dSizeTolX, Nullable<Double> dSizeTolY, Nullable<Double> dWidth, Nullable<Double> dLength, Nullable<Double> dNotchWidth, Nullable<Boolean> bFeatureIsBright)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength,dNotchWidth,bFeatureIsBright)");
            }

            // The scope wraps the whole create-and-retry sequence. Commit is reached once the loop
            // ends, either by the successful break or by attemptCount reaching the limit. When the
            // catch-all rethrows, control leaves the using block without calling Commit.
            using (TransactionScope tsWriteBatch = new TransactionScope(SessionInstance))
            {
                // attemptCount is only ever changed inside the ReliableChannelHelper calls, which
                // receive it by reference. Those calls therefore decide how many passes the loop
                // makes before it stops.
                Int32 attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is flagged as not alive and is not initializing, no
                        // create call is made on this pass. ForceCheckAlive probes the service
                        // instead, and the loop goes round again. During initialization the call
                        // is attempted even while IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                        }
                        else
                        {
                            // A new contract object is built on every pass of the loop. It is
                            // filled only with the arguments that carry values; a null argument
                            // leaves that contract property at its own initial value.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound initData =
	                            new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound();

	                        if (objColor.HasValue)
	                        {
		                        initData.Color = objColor.Value;
	                        }

	                        if (nReflectivity.HasValue)
	                        {
		                        initData.Reflectivity = nReflectivity.Value;
	                        }

	                        if (dSizeTolX.HasValue)
	                        {
		                        initData.SizeTolX = dSizeTolX.Value;
	                        }

	                        if (dSizeTolY.HasValue)
	                        {
		                        initData.SizeTolY = dSizeTolY.Value;
	                        }

	                        if (dWidth.HasValue)
	                        {
		                        initData.Width = dWidth.Value;
	                        }

	                        if (dLength.HasValue)
	                        {
		                        initData.Length = dLength.Value;
	                        }

	                        if (dNotchWidth.HasValue)
	                        {
		                        initData.NotchWidth = dNotchWidth.Value;
	                        }

	                        if (bFeatureIsBright.HasValue)
	                        {
		                        initData.FeatureIsBright = bFeatureIsBright.Value;
	                        }

                            // CreateWithInitialData returns the created object's data, and
                            // LoadData copies it into the fields. Only after that is the session
                            // marked alive and the loop left. A failure inside LoadData is caught
                            // by the same handlers as a failed service call.
                            LoadData(GetChannel().CreateWithInitialData(initData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                      catch (CommunicationException e)
                    {
                        // Only CommunicationException and SocketException are retried. Both are
                        // handed to ReliableChannelHelper together with the counter, and the loop
                        // then runs again if the counter still allows it.
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                    }
                      catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged with the full parameter list. The bare
                        // throw rethrows it with its original stack, which ends construction.
                        Logger.DoLog("LeadWraparound(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength,double? dNotchWidth,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                tsWriteBatch.Commit();
            }
        }

        /// <summary>
        /// Session-aware variant. base(session) binds SessionInstance to the given session before
        /// the body runs, so the retry loop, the channel lookup and the TransactionScope all use
        /// that session.
        /// </summary>
        public LeadWraparound(Nullable<Color> objColor, Nullable<Int32> nReflectivity, Nullable<Double> dSizeTolX, Nullable<Double> dSizeTolY, Nullable<Double> dWidth, Nullable<Double> dLength, Nullable<Double> dNotchWidth, Nullable<Boolean> bFeatureIsBright, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength,dNotchWidth,bFeatureIsBright)");
            }

            using (TransactionScope tsWriteBatch = new TransactionScope(SessionInstance))
            {
                Int32 attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                        }
                        else
                        {
                            // Only non-null arguments are copied. For example, passing dWidth =
                            // 0.5 and null for everything else sends a contract object whose only
                            // explicitly assigned value is Width = 0.5.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound initData =
	                            new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound();

	                        if (objColor.HasValue)
	                        {
		                        initData.Color = objColor.Value;
	                        }

	                        if (nReflectivity.HasValue)
	                        {
		                        initData.Reflectivity = nReflectivity.Value;
	                        }

	                        if (dSizeTolX.HasValue)
	                        {
		                        initData.SizeTolX = dSizeTolX.Value;
	                        }

	                        if (dSizeTolY.HasValue)
	                        {
		                        initData.SizeTolY = dSizeTolY.Value;
	                        }

	                        if (dWidth.HasValue)
	                        {
		                        initData.Width = dWidth.Value;
	                        }

	                        if (dLength.HasValue)
	                        {
		                        initData.Length = dLength.Value;
	                        }

	                        if (dNotchWidth.HasValue)
	                        {
		                        initData.NotchWidth = dNotchWidth.Value;
	                        }

	                        if (bFeatureIsBright.HasValue)
	                        {
		                        initData.FeatureIsBright = bFeatureIsBright.Value;
	                        }

                            // The returned data is loaded before IsServiceAlive is set. An
                            // exception thrown by LoadData is therefore routed through the same
                            // three catch blocks as one thrown by the channel.
                            LoadData(GetChannel().CreateWithInitialData(initData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                      catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                    }
                      catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("LeadWraparound(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength,double? dNotchWidth,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Commit runs once per construction, after the loop, and covers the single create
                // call made on the successful pass.
                tsWriteBatch.Commit();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read-only and constant: no backing field, no service call and no setter. LoadData,
        /// update notifications and Undo never touch it.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(90D)]
        public Double AngleDegrees
        {
            get
            {
                return 90D;
            }
        }

        /// <summary>
        /// The radian form of the same 90-degree angle (π/2 ≈ 1.570796326795). The two getters
        /// return independent literals, so editing one does not change the other.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(1.570796326795D)]
        public Double Angle
        {
            get
            {
                return 1.570796326795D;
            }
        }

        #endregion

        #region ISerializable

        /// <summary>
        /// Runs after the deserializer has rebuilt the object graph. SetSessionInstance is called
        /// first because the cache check below reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // We need to add the object back to the ObjectCache in case the server sent the object down to the client
            // and called serialization.  The client will have thrown that object away, but we need to add that static
            // back to the cache.  This is typically a problem when dealing with enumerations.
            // 
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session is set and any cache registration
            // is done.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Public
        #region Constructor(s)
        #region Default constructor
        /// <summary>
            /// Default constructor for LeadWraparound for clients that are using only one SPI Server adapter.
        /// </summary>
        /// <remarks>
        ///	Method is a Create or checkout method as opposed to the get methods
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter." +
        " Please use LeadWraparound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadWraparound()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound()");
            }

            // Unlike the initial-value constructors, this one makes a plain Create call and opens
            // no TransactionScope around it.
            Int32 attemptCount = 0;
            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        // Create takes no arguments, so the service chooses every starting value.
                        // LoadData then overwrites the field initializers (-1, 0.2, 0.05 and so
                        // on) with what it returns.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Success, we are done
                        break;
                    }
                }
                // === C A T C H ===
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadWraparound(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion
        #region Default LeadWraparound with session support constructor
        /// <summary>
        /// Default constructor for LeadWraparound that provides multi session support.
        /// </summary>
        /// <remarks>
        ///	Method is a Create or checkout method as opposed to the get methods
        /// </remarks>
        public LeadWraparound(Session session)  : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound()");
            }

            // Same retry loop as the obsolete default constructor, but run against the session
            // passed to base(session).
            Int32 attemptCount = 0;
            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Success, we are done
                        break;
                    }
                }
                // === C A T C H ===
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // The error text names the session overload so the two default constructors
                    // can be told apart in the log. The debug start message above is identical for
                    // both.
                    Logger.DoLog("LeadWraparound(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region "Internal" constructors that are only called by the proxy objects

        /// <summary>
        /// LoadFromServer constructor
        /// </summary>		
        internal LeadWraparound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound data, IObject parent, Session session) : base (session)
        {
            // Wraps data already fetched from the service under a parent. It differs from the
            // association-id overload only in passing true as SetParent's first flag and in
            // leaving _aid unset. LoadData runs before AddToServerObjectSubObjectCache, so the OID
            // from data is already set when the object is added under its parent.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same sequence as the constructor above, but it also stores the association id in _aid.
        /// OnUpdatedAssociation later sends that id to the service as an integer.
        /// </summary>
        internal LeadWraparound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Builds the object from a create notification instead of a data object, so LoadData is
		/// not called. The base constructor receives the notification, the object type is set
		/// explicitly, and any embedded update is applied through ProcessUpdateNotification.
		/// </summary>
		internal LeadWraparound(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadWraparound);
			// A create notification may arrive without an update part. In that case every field
			// keeps its initializer, for example Reflectivity -1 and Width 0.3.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// IsLoaded is raised only after any update values are in place, followed by
			// registration under the parent.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Association placeholder with neither data nor notification. Every field keeps its
		/// initializer and IsLoaded is set at once; Reload or ProcessUpdateNotification can replace
		/// the values afterwards.
		/// </summary>
		internal LeadWraparound(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadWraparound);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#endregion

        #region LoadData(s)
        /// <summary>
        /// Entry point for callers that hold only the base data type. A null argument, or data of
        /// any other contract type, fails the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound valueObject =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound;

            if (valueObject != null)
            {
                LoadData(valueObject);
            }
        }

        /// <summary>
        /// Copies service data into this proxy while holding LockObject, so two loads of the same
        /// instance cannot interleave.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound data)
        {
            // Lock the object, it will be unlocked when the execution leaves the scope of this function
            lock (LockObject)
            {
                // Resource objects are loaded once. After the first successful load, later calls
                // return immediately, so a Reload on a loaded resource object leaves its fields
                // unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading LeadWraparound with OID: {0}", data.OID);

                // IsLoaded is cleared for the duration of the copy and set again at the end. If
                // anything below throws, the object stays marked as not loaded.
                IsLoaded = false;

                // Negative OIDs are looked up in SessionInstance.MapOids. For example, data.OID =
                // -3 with MapOids[-3] = 812 rewrites data.OID to 812, and this object then uses
                // 812. An unmapped negative OID is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid runs before base.LoadData and before both cache registrations, so all of
                // them see the mapped OID.
                SetOid(data.OID);
                base.LoadData(data);

                // Registered as newly created under its OID on every load that gets this far.
                // Resource objects are also added to the static cache further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Plain field copies that bypass the setters. Loading therefore sends nothing back
                // to the service and records nothing for rollback.
                _fieldColor = data.Color;

                _fieldReflectivity = data.Reflectivity;

                _fieldSizeTolX = data.SizeTolX;

                _fieldSizeTolY = data.SizeTolY;

                _fieldWidth = data.Width;

                _fieldLength = data.Length;

                _fieldNotchWidth = data.NotchWidth;

                _fieldFeatureIsBright = data.FeatureIsBright;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The type is set and the completion hook runs before IsLoaded is raised, so
                // OnLoadDataComplete still sees IsLoaded as false.
                UpdateObjectType(ObjectType.LeadWraparound);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Fetches the current state for this OID, parent and server object and runs it through
        /// LoadData, with no TransactionScope. For a resource object that is already loaded,
        /// LoadData returns at once, so only the round trip takes place.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound.Reload()");
            }

            Int32 attemptCount = 0;
            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        // Success, we are done
                        break;
                    }
                }
                // === C A T C H ===
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadWraparound.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion
        #region Properties
        #region Color
        [Documentation("Color of the lead.")]
        [System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Assigning the value already held does nothing: no service call, no transaction
                // and no rollback entry. Color.Equals compares the name state as well as ARGB, so
                // a named color and an equal unnamed color are treated as different and do reach
                // the service.
                if (_fieldColor.Equals(value)) return;

                // Each property change runs in its own TransactionScope, which is committed after
                // the retry loop.
                using (TransactionScope tsSetColor = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // The order matters. The service is updated first, then the
                                // previous value is recorded, then the field changes. If set_Color
                                // throws, neither the rollback record nor the field change
                                // happens, so the cached value still matches the last accepted
                                // one.
                                GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                                // _fieldColor still holds the old value at this point. Recording
                                // it after the assignment would store the new value instead.
                                RollbackManager.Set(_fieldColor, PropertyId.LeadWraparound_Color, this);

                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetColor.Commit();
                }
            }
        }

		/// <summary>
		/// RangeValue and DefaultValue are metadata only. The setter below does not test the -1 to
		/// 100 range itself, and the field initializer -1 matches the declared default.
		/// </summary>
		[RangeValue(-1, 100)]
		[System.ComponentModel.DefaultValue(-1)]
        [Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Int32 Reflectivity
        {
            get
            {
                return _fieldReflectivity;
            }
            set
            {
                // Int32 value equality: an unchanged value returns before any transaction is
                // opened.
                if (_fieldReflectivity.Equals(value)) return;

                using (TransactionScope tsSetReflectivity = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // Service first, then rollback record with the old value, then the
                                // field update, as in Color.
                                GetChannel().set_Reflectivity(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldReflectivity, PropertyId.LeadWraparound_Reflectivity, this);

                                _fieldReflectivity = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:int Reflectivity: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    // Committed after the loop whether it ended by the successful break or by
                    // exhausting the retry budget.
                    tsSetReflectivity.Commit();
                }
            }
        }

		/// <summary>
		/// Declared range 0 to 100 with default 0.2, which matches _fieldSizeTolX's initializer.
		/// The setter does not check the range.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.2)]
        [Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
                // twice, or -0.0 after 0.0, therefore returns early on the second assignment.
                if (_fieldSizeTolX.Equals(value)) return;

                using (TransactionScope tsSetSizeTolX = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // If this call throws a communication or socket error, the field
                                // and rollback history are untouched and the next pass tries the
                                // same value again.
                                GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadWraparound_SizeTolX, this);

                                _fieldSizeTolX = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetSizeTolX.Commit();
                }
            }
        }

		/// <summary>
		/// Declared default 0.05 matches _fieldSizeTolY's initializer. The range 0 to 100 is not
		/// checked here.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
        [Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // With 0.05 cached, setting 0.05 returns immediately. Setting 0.06 opens a
                // transaction and calls set_SizeTolY.
                if (_fieldSizeTolY.Equals(value)) return;

                using (TransactionScope tsSetSizeTolY = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // Rollback is recorded only after the service accepted the value,
                                // so undo history never holds a change the service rejected.
                                GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadWraparound_SizeTolY, this);

                                _fieldSizeTolY = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetSizeTolY.Commit();
                }
            }
        }

		/// <summary>
		/// Range 0 to 300 and default 0.3 are declared for tools; _fieldWidth starts at 0.3.
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(0.3)]
        [Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                if (_fieldWidth.Equals(value)) return;

                using (TransactionScope tsSetWidth = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // A successful set call is also what marks the session alive again
                                // after a pass that went through ForceCheckAlive.
                                GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldWidth, PropertyId.LeadWraparound_Width, this);

                                _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:double Width: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetWidth.Commit();
                }
            }
        }

		/// <summary>
		/// Declared default 1.6 matches _fieldLength's initializer; range 0 to 300 is metadata
		/// only.
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(1.6)]
        [Documentation("Overall length of a lead in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Unchanged length returns early; otherwise the same service-rollback-field
                // sequence follows.
                if (_fieldLength.Equals(value)) return;

                using (TransactionScope tsSetLength = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldLength, PropertyId.LeadWraparound_Length, this);

                                _fieldLength = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:double Length: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetLength.Commit();
                }
            }
        }

		/// <summary>
		/// Default 0 matches _fieldNotchWidth's initializer. The declared range is 0 to 100.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0)]
        [Documentation("LeadGullwing and LeadWrapAround may have a notch or a hole that should be considered by image processing. In this case, the 'Notch Width' attribute can be used to specify the approximate width of the notch.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double NotchWidth
        {
            get
            {
                return _fieldNotchWidth;
            }
            set
            {
                if (_fieldNotchWidth.Equals(value)) return;

                using (TransactionScope tsSetNotchWidth = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // Same order as the other setters: remote update, rollback record
                                // of the old notch width, then the local field.
                                GetChannel().set_NotchWidth(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldNotchWidth, PropertyId.LeadWraparound_NotchWidth, this);

                                _fieldNotchWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:double NotchWidth: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    tsSetNotchWidth.Commit();
                }
            }
        }
		/// <summary>
		/// No RangeValue, since a Boolean has two states. The default true matches the field
		/// initializer.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
        [Documentation("Specifies if lead is brighter than background (contrast). Default direction of the contrast, true means bright.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // Only a real flip of the flag triggers a service call and a rollback entry.
                if (_fieldFeatureIsBright.Equals(value)) return;

                using (TransactionScope tsSetFeatureIsBright = new TransactionScope(SessionInstance))
                {
                    Int32 attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadWraparound_FeatureIsBright, this);

                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                // Success, we are done
                                break;
                            }
                        }
                        // === C A T C H ===
		                catch (CommunicationException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException e)
		                {
			                ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
		                }
                        catch (Exception e)
		                {
			                Logger.DoLog("LeadWraparound:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
			                throw;
		                }
                    }

                    // One commit per successful or exhausted change of the flag.
                    tsSetFeatureIsBright.Commit();
                }
            }
        }
		#endregion
        #endregion

        #region OnMethod(s)
        /// <summary>
        /// Reports the stored association id to the service, cast to Int32 from _aid. No
        /// TransactionScope wraps this call, and it uses the same retry pattern as the setters.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound.OnUpdatedAssociation()");
            }

            Int32 attemptCount = 0;
            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32)_aid);
                        SessionInstance.IsServiceAlive = true;
                        // Success, we are done
                        break;
                    }
                }
                // === C A T C H ===
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadWraparound.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region GetChannel
        /// <summary>
        /// Resolves the ILeadWraparound channel for this object's session on every call, without
        /// caching it. Each retry pass therefore gets whatever channel SessionManager currently
        /// holds for that session.
        /// </summary>
        private ILeadWraparound GetChannel()
        {
            return SessionManager.GetChannel<ILeadWraparound>("ILeadWraparound", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy, typed as object.
        /// </summary>
        object IProxy.GetProxy() { return GetChannel(); }

        #endregion

        #endregion

        #region Internal
		#region Internal Variable(s)
        #region _fieldColor
         // There will be a performance hit here, since we are using .NET type System.Drawing.Color
        // for this Business class property; and we are caching the value of the property in the
        // object itself instead of going through the Cyretix.As.Oib.SiplacePro.Proxy classes to get to the data.
        private System.Drawing.Color _fieldColor;
        #endregion
        #region _fieldReflectivity
        /// <summary>
        /// Initial values match each property's DefaultValue attribute: -1, 0.2, 0.05, 0.3, 1.6, 0
        /// and true. They stay in effect until LoadData, a notification or a setter replaces them.
        /// </summary>
        private Int32 _fieldReflectivity = -1;
        #endregion
        #region _fieldSizeTolX
        private Double _fieldSizeTolX = 0.2;
        #endregion
        #region _fieldSizeTolY
        private Double _fieldSizeTolY = 0.05;
        #endregion
        #region _fieldWidth
        private Double _fieldWidth = 0.3;
        #endregion
        #region _fieldLength
        private Double _fieldLength = 1.6;
        #endregion
        #region _fieldNotchWidth
        private Double _fieldNotchWidth = 0;
        #endregion
        #region _fieldFeatureIsBright
        private Boolean _fieldFeatureIsBright = true;
        #endregion
		#endregion
        #region	Internal Method(s)		
        /// <summary>
        /// Takes the notification and passes it to down to any subobjects who are interested in the create.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The integer association id is converted to AssociationId, but nothing here branches
            // on it. This type declares no sub-object associations, so the whole notification goes
            // to OnCustomProcessCreateNotification.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // No known associations.

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// No own sub-objects, so the result is whatever OnCustomProcessDeleteSubObjectNotification
        /// returns.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            // No known associations.

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order given. If one notification carries two packets for
            // the same property, the later one is processed last.
            foreach (NotificationUpdatePacket oNotificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the property id,
                // for every known property except Color.
                Int32 version = oNotificationUpdatePacket.Version;
                switch ((PropertyId)oNotificationUpdatePacket.PropertyId_Int)
                {
                    // Color arrives in its own ColorValue slot rather than in NewValue and is
                    // assigned directly, without going through SetVersionAndUpdate.
                    case PropertyId.LeadWraparound_Color:
		                 _fieldColor = oNotificationUpdatePacket.ColorValue;
                        break;
                    case PropertyId.LeadWraparound_Reflectivity:
                        // NewValue is an object, and each cast unboxes it. It must hold exactly
                        // that type: an Int32 for Reflectivity, a Double for the four size values,
                        // a Boolean for FeatureIsBright. Any other boxed type throws
                        // InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_Reflectivity, version, ref _fieldReflectivity, (System.Int32)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_SizeTolX:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_SizeTolX, version, ref _fieldSizeTolX, (System.Double)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_SizeTolY:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_SizeTolY, version, ref _fieldSizeTolY, (System.Double)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_Width:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_Width, version, ref _fieldWidth, (System.Double)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_Length:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_Length, version, ref _fieldLength, (System.Double)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_NotchWidth:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_NotchWidth, version, ref _fieldNotchWidth, (System.Double)(oNotificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.LeadWraparound_FeatureIsBright:
                        this.SetVersionAndUpdate(PropertyId.LeadWraparound_FeatureIsBright, version, ref _fieldFeatureIsBright, (System.Boolean)(oNotificationUpdatePacket.NewValue));
                        break;

                    default:
                        // Property ids this class does not handle are passed to the custom hook
                        // one packet at a time.
                        OnCustomProcessUpdateNotification(oNotificationUpdatePacket);
                        break;

                }
            }
        }

        #region "Interface" for public FindObject(int nOid) and FindObjectDeep(int nOid)

        /// <summary>
        /// Public wrapper that adds logging around InternalFindObject. The finally block logs the
        /// outcome on every path. When InternalFindObject throws, oObject is still null, so the
        /// did-not-find line is written before the exception propagates.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject oObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                oObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oObject != null)
                {
                    Logger.DoLog("LeadWraparound[{2}].FindObject({0}) found object type: {1}", nOid, oObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadWraparound[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return oObject;
        }

        /// <summary>
        /// Same wrapper shape as FindObject, delegating to InternalFindObjectDeep and logging the
        /// found type or the miss.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject oObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                oObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oObject != null)
                {
                    Logger.DoLog("LeadWraparound[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadWraparound[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return oObject;
        }
        #endregion

        #region ServerObject methods

        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Rejects a null dictionary before logging or delegating. The finally block reads
            // dictServerObjects.Count and would otherwise throw a second exception.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which also includes entries the caller added
                // before this call.
                Logger.DoLog("LeadWraparound[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null check first. InternalGetChildSubObjects then appends this object and any hook
            // results to the caller's list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike FindObject, this never matches the object by its own id, because
        /// InternalFindServerObject asks only the hook.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject oObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                oObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oObject != null)
                {
                    Logger.DoLog("LeadWraparound[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadWraparound[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return oObject;
        }

        /// <summary>
        /// The result is logged in finally. If the internal call throws, the logged value is the
        /// initial false.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadWraparound[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadWraparound[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
            }
            return bReferenced;
        }

        #endregion
        #endregion
        #endregion

        #region IUndo Interface

        /// <summary>
        /// Reads only the first entry of the operation, and its PropertyId selects which field gets
        /// the recorded value back. No service call is made: only the cached field changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Index 0 is read unconditionally, so an operation is expected to carry at least one
            // property entry.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            Object origValue = undoProperty.Value;
            // Swap the new value with the old value..

            switch (propertyId)
            {
                case PropertyId.LeadWraparound_Color:
                    // The log line records both the value being replaced and the value being
                    // restored, before the swap happens.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldColor;
                        // The cast unboxes the stored value, so it must be a Color. That holds
                        // when the Color setter recorded it through RollbackManager.
                        _fieldColor = ((System.Drawing.Color)(origValue));
                        origValue = currValue;
                        break;
                    }
                // Example: after Reflectivity changed from -1 to 50, the recorded value is -1.
                // This case sets _fieldReflectivity back to -1 and leaves 50 in origValue.
                case PropertyId.LeadWraparound_Reflectivity:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldReflectivity;
                        _fieldReflectivity = ((System.Int32)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_SizeTolX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldSizeTolX;
                        // The unbox must find a Double. Each case pairs a PropertyId with the
                        // field and type its setter recorded.
                        _fieldSizeTolX = ((System.Double)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_SizeTolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldSizeTolY;
                        _fieldSizeTolY = ((System.Double)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldWidth;
                        _fieldWidth = ((System.Double)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldLength;
                        _fieldLength = ((System.Double)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_NotchWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNotchWidth + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldNotchWidth;
                        _fieldNotchWidth = ((System.Double)(origValue));
                        origValue = currValue;
                        break;
                    }
                case PropertyId.LeadWraparound_FeatureIsBright:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    {
                        Object currValue = _fieldFeatureIsBright;
                        // Boolean case, same swap as the other properties.
                        _fieldFeatureIsBright = ((System.Boolean)(origValue));
                        origValue = currValue;
                        break;
                    }

                default:
                    // Ids this class does not handle go to OnCustomUndo, whose return value
                    // replaces origValue.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        #endregion

        #region "Internal" FindObject methods
        /// <summary>
        /// Matches this object's own OID first. Any other id is answered by OnInternalFindObject,
        /// since no children are declared here.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject oObject = null;
                oObject = OnInternalFindObject(nOid);
                return oObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same shape as InternalFindObject: own OID first, then the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject oObject = null;
                if (OID == nOid)
                {
                   	return this;
                }

               	oObject = OnInternalFindObjectDeep(nOid);

               	return oObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Does not compare nServerObjectId with any id of this object; the answer comes entirely
        /// from OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject oObject = null;

                oObject = OnInternalFindServerObject(nServerObjectId);

                return oObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #region "Internal" Get Child Objects methods

        /// <summary>
        /// nHierarchyLevel is a value parameter, so the increment affects only what is passed on.
        /// Called with 0, the hook receives 1, and the caller's variable stays 0.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds this object before calling the hook, so the list is in parent-first order: this
        /// instance, then whatever the hook appends.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// True immediately for this object's own OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                   	return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadWraparound.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
