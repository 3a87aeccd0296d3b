/*
 * Client-side proxy for a rectangular body record with angle, color, reflectivity, width, height
 * and length, kept in local fields and mirrored to a remote service reached through GetChannel.
 * Public constructors create the record remotely and feed the returned data into LoadData.
 * Internal constructors build the proxy from data, an association id or a create notification and
 * register it under its parent. Each property setter sends the value to the service first, then
 * records the old value with RollbackManager and only then writes the field, inside a
 * TransactionScope and under LockObject. Update notifications and IUndo.Undo change fields locally
 * without any service call. Every remote call runs the same retry loop, bounded by the session's
 * MaxNumberOfRetryAttempts, which rechecks liveness when the service is flagged as down.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using gs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using svc = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using proxies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using System.Drawing;

#pragma warning disable 1591, 1587, 1570, 1572, 1573, 1574, 1584, 4018

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///   <para>
    ///     Named catch-all body dimension placeholder
    ///   </para>
    /// </summary>
    /// <version>3.5.76.0</version>
    [Serializable()]
    public sealed class BodyRect : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Private variables (_fieldXXX) ####################################################

        /// <summary>
        /// Local copy of the body angle served by Angle; AngleDegrees derives its value from this
        /// field through Globals.RADTODEG. It is written by LoadData, by the Angle setter after a
        /// successful service call, by versioned update notifications and by undo.
        /// </summary>
        private double _fieldAngle;
        /// <summary>
        /// Starts as default(Color), which is Color.Empty, until LoadData copies the service value.
        /// Update notifications overwrite it from the packet's ColorValue with no version check.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// Starts at -1, the same as the DefaultValue attribute on Reflectivity. LoadData replaces
        /// it with the service value, so the initializer only shows on proxies that never ran
        /// LoadData, such as those built from an association id or a create notification.
        /// </summary>
        private int _fieldReflectivity = -1;
        /// <summary>
        /// Initial width of 5.0, matching the DefaultValue attribute. It also decides the setter's
        /// no-op check until the first load: assigning 5.0 before then makes no service call.
        /// </summary>
        private double _fieldWidth = 5.0;
        /// <summary>
        /// Initial height of 1.0, in line with the Height property's DefaultValue. It is replaced
        /// whenever LoadData or a versioned update notification supplies a value.
        /// </summary>
        private double _fieldHeight = 1.0;
        /// <summary>
        /// Initial length of 10.0, in line with the Length property's DefaultValue. Like the other
        /// dimension fields, it is only changed through LoadData, the setter, update notifications
        /// or undo.
        /// </summary>
        private double _fieldLength = 10.0;
        #endregion

        #region Constructors & destructors #######################################################
        /// <summary>
        /// Initializes a new instance of the <see cref="BodyRect"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyRect(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dWidth, double? dHeight, double? dLength)
        {
            // Logging executing constructor
            if (Logger.IsDebugEnabled)
            {
                // No session argument is given here, so SessionInstance comes from the base
                // class's parameterless constructor. The overload that takes a Session binds it
                // through base(session) instead.
                Logger.DoLog("Starting BodyRect(dAngle,objColor,nReflectivity,dWidth,dHeight,dLength)");
            }

            // Open Transaction
            using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Attempt counter, passed by reference to ReliableChannelHelper. The loop runs
                // while it stays below SessionInstance.MaxNumberOfRetryAttempts. With a maximum of
                // 0, no service call is made, LoadData never runs, and scope.Commit is still
                // reached.
                int nRetries = 0;

                // Open comm
                lock (this.LockObject)
                {
                    // Calling service
                    while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Wrapping communicational error with 'try' block
                        try
                        {
                            // Reconnect if service seems to be down.
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                            {
                                // Runs only when the session flags the service as down and is not
                                // initializing. The helper checks liveness and receives the
                                // counter by reference. The continue then goes back to the loop
                                // test, so the attempt limit is checked again before any data is
                                // built.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                continue;
                            }

                            // A fresh transfer object is built on each attempt. Each nullable
                            // argument left null keeps whatever value gs.BodyRect starts with, so
                            // callers pass null for the values they do not want to set.
                            gs.BodyRect data = new gs.BodyRect();

                            //Set data properties
                            if (dAngle.HasValue)
                            {
                                // The angle is sent in the same unit as the Angle property, not in
                                // degrees. AngleDegrees converts only on property access, not
                                // here.
                                data.Angle = dAngle.Value;
                            }

                            if (objColor.HasValue)
                            {
                                // A Color is copied only when objColor has a value. A null
                                // argument leaves the transfer object's own color untouched, which
                                // is different from passing Color.Empty explicitly.
                                data.Color = objColor.Value;
                            }

                            if (nReflectivity.HasValue)
                            {
                                // The value is passed through unchanged. The -1 to 100 range
                                // appears only as a RangeValue attribute on the Reflectivity
                                // property, and no comparison against it is made in this
                                // constructor.
                                data.Reflectivity = nReflectivity.Value;
                            }

                            if (dWidth.HasValue)
                            {
                                // Only supplied values are copied. For example, passing dWidth
                                // 12.5 with every other argument null sends a record whose Width
                                // is 12.5 and whose other members keep the transfer object's own
                                // values.
                                data.Width = dWidth.Value;
                            }

                            if (dHeight.HasValue)
                            {
                                data.Height = dHeight.Value;
                            }

                            if (dLength.HasValue)
                            {
                                data.Length = dLength.Value;
                            }

                            // The service creates the object from the initial data and returns a
                            // record. LoadData then sets the OID, translating a negative OID
                            // through MapOids when the session holds a mapping, and copies all six
                            // values into the fields.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // Reached only after CreateWithInitialData and LoadData both succeed.
                            // The session's alive flag is set for later calls, and break ends the
                            // retry loop.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication failures go to the helper together with the
                            // counter. Unless the helper throws, the loop then tries again while
                            // the counter stays below the maximum.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures get the same handling as communication failures, so
                            // both count against the same attempt limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BodyRect(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dWidth,double? dHeight,double? dLength): Got exception!", Logger.LogLevel.Error, ex);
                            // Any other exception is logged and rethrown with its original stack.
                            // This leaves the using block without reaching scope.Commit, so the
                            // scope is disposed uncommitted.
                            throw;
                        }
                    }
                }

                // Commit Transaction
                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BodyRect"/> class.
        /// </summary>
        /// <param name="session">ProxyArch.Session - the session object used to select the SPI adapter.</param>
        public BodyRect(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dWidth, double? dHeight, double? dLength, Session session)
            : base(session)
        {
            // Logging executing constructor
            if (Logger.IsDebugEnabled)
            {
                // Same creation flow as the session-less overload. Because of base(session), the
                // channel, the retry limit, the alive flags and the transaction scope all come
                // from the given session.
                Logger.DoLog("Starting BodyRect(dAngle,objColor,nReflectivity,dWidth,dHeight,dLength)");
            }

            // Open Transaction
            using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The counter is local, so each constructed object starts its attempts from zero,
                // independent of other proxies on the same session.
                int nRetries = 0;

                // Open comm
                lock (this.LockObject)
                {
                    // Calling service
                    while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Wrapping communicational error with 'try' block
                        try
                        {
                            // Reconnect if service seems to be down.
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                            {
                                // After the liveness check, continue goes back to the loop test,
                                // so the attempt limit is checked again before any transfer object
                                // is built.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                continue;
                            }

                            // The record is rebuilt on each pass, so a retry after a failed call
                            // sends the same argument values again from scratch.
                            gs.BodyRect data = new gs.BodyRect();

                            //Set data properties
                            if (dAngle.HasValue)
                            {
                                data.Angle = dAngle.Value;
                            }

                            if (objColor.HasValue)
                            {
                                data.Color = objColor.Value;
                            }

                            if (nReflectivity.HasValue)
                            {
                                data.Reflectivity = nReflectivity.Value;
                            }

                            if (dWidth.HasValue)
                            {
                                data.Width = dWidth.Value;
                            }

                            if (dHeight.HasValue)
                            {
                                data.Height = dHeight.Value;
                            }

                            if (dLength.HasValue)
                            {
                                data.Length = dLength.Value;
                            }

                            // The OID set during LoadData is what every later setter, Reload, undo
                            // log and search on this object uses to address it.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // The alive flag and the break are reached only on success. A failed
                            // call skips both and falls to one of the catch blocks.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication errors count against the session's limit through the
                            // helper, as in the other constructor.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The logged signature names the session overload, which tells the two
                            // initial-data constructors apart in the error log.
                            Logger.DoLog("BodyRect(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dWidth,double? dHeight,double? dLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Commit Transaction
                scope.Commit();
            }
        }
        #endregion

        #region Additional Interface properties (not defined in the IMacro) ######################

        /// <summary>
        ///   <para>
        ///     Assign the angle of rotation (degrees)
        ///   </para>
        /// </summary>
        [DefaultValue(0.0D)]
        [Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
        {
            // Converts on every read by multiplying the stored Angle by Globals.RADTODEG. Nothing
            // is cached, so the result always tracks the current field.
            get
            {
                return Globals.RADTODEG * Angle;
            }
            set
            {
                // Assigning degrees goes through the Angle setter, so it brings the same service
                // call, rollback record and transaction. A value whose conversion equals the
                // current Angle is a no-op there.
                Angle = ((double)(value * Globals.DEGTORAD));
            }
        }
        #endregion

        #region Miscellaneous methods ############################################################

        /// <summary>
        /// Raises the deserialization event when the deserialization is complete.
        /// When implementing this method in a derived class, be sure to call the base class's <seealso cref="System.Runtime.Serialization.IDeserializationCallback.OnDeserialization"/> method as well.
        /// </summary>
        /// <param name="sender">The source of the deserialization event.</param>
        /// <see cref= "System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object)" />
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Base deserialization
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // This needs to happen after session is assigned.
            if ((this._session != null) && (this.IsResourceObject))
            {
                // Only resource objects go into the static non-server cache. The check reads
                // _session, so it has to run after SetSessionInstance has assigned the
                // deserialization session, and before parents are restored.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent and all subobjects
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors & destructors #######################################################

        /// <summary>
        ///   <para>
        ///     BodyRect constructor
        ///   </para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyRect()
        {
            // Logging executing constructor
            if (Logger.IsDebugEnabled)
            {
                // Unlike the initial-data overloads, the plain constructors open no
                // TransactionScope. They ask the service for a default object through Create.
                Logger.DoLog("Starting BodyRect()");
            }

            // Open comm
            lock (this.LockObject)
            {
                // Retry counter for Create. Once it reaches the session's maximum, the loop ends
                // without raising anything itself, and LoadData has not run.
                int nRetries = 0;

                // Calling service
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Wrapping communicational error with 'try' block
                    try
                    {
                        // Reconnect if service seems to be down.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            // Liveness is checked only when the service is flagged down outside
                            // initialization. The continue re-enters the loop test before Create
                            // is tried.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                            continue;
                        }

                        // Create takes no arguments, so the returned record carries the service's
                        // own values. LoadData then overwrites the field initializers with them
                        // and registers the OID.
                        LoadData(GetChannel().Create());

                        // The service is marked alive only after Create and LoadData both return,
                        // then the loop stops.
                        this.SessionInstance.IsServiceAlive = true;
                        break; 
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication failures are handed to the helper, which receives the
                        // attempt counter by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged under this constructor's name and
                        // rethrown unchanged. No transaction is involved in this overload.
                        Logger.DoLog("BodyRect(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///   <para>
        ///     BodyRect constructor
        ///   </para>
        /// </summary>
        /// <param name="session">ProxyArch.Session - the session object used to select the SPI adapter.</param>
        public BodyRect(Session session)
            : base(session)
        {
            // Logging executing constructor
            if (Logger.IsDebugEnabled)
            {
                // Session-bound version of the parameterless constructor. The debug message is the
                // same, but the error log below names the session overload.
                Logger.DoLog("Starting BodyRect()");
            }

            // Open comm
            lock (this.LockObject)
            {
                // The counter starts at zero for this object. The limit comes from the session
                // passed to base(session).
                int nRetries = 0;

                // Calling service
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Wrapping communicational error with 'try' block
                    try
                    {
                        // Reconnect if service seems to be down.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            // The same reconnection check as elsewhere. The continue skips Create
                            // until the loop test is passed again.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                            continue;
                        }

                        // The new record's OID and values come entirely from the service through
                        // LoadData.
                        LoadData(GetChannel().Create());

                        this.SessionInstance.IsServiceAlive = true;
                        break; 
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors are retried through the helper while attempts
                        // remain.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged with this overload's signature and rethrown, so
                        // construction fails for the caller.
                        Logger.DoLog("BodyRect(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///   <para>
        ///     BodyRect Access constructor
        ///   </para>
        /// </summary>
        internal BodyRect(gs.BodyRect data, IObject parent, Session session)
            : base(session)
        {
            // Assign Parent
            SetParent(parent, true, true);

            // Load data
            LoadData(data);

            // Add BodyRect to server object subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///   <para>
        ///     BodyRect Access constructor
        ///   </para>
        /// </summary>
        internal BodyRect(gs.BodyRect data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Assign Parent
            SetParent(parent, false, true);

            // Load data
            LoadData(data);

            // Save aid
            _aid = aid;

            // Add BodyRect to server object subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///   <para>
        ///     BodyRect Create SubObject notification constructor
        ///   </para>
        /// </summary>
        internal BodyRect(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Assign Parent
            SetParent(parent, false, true);

            // Update the object type
            UpdateObjectType(ObjectType.BodyRect);

            // Process updates on created subobject
            if (notificationCreate.NotificationUpdate != null)
            {
                // The create notification may carry an initial update. Applying it here fills
                // fields through the same versioned path as later updates, before the object is
                // flagged loaded.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // This constructor never calls LoadData, so it sets IsLoaded itself. Fields the update
            // did not cover keep their initializer values, for example Reflectivity -1.
            this.IsLoaded = true;

            // Add BodyRect to server object subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///   <para>
        ///     BodyRect Access constructor
        ///   </para>
        /// </summary>
        internal BodyRect(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Assign Parent
            SetParent(parent, false, true);

            // Update the object type
            this.UpdateObjectType(ObjectType.BodyRect);

            // Save aid
            _aid = aid;

            // Built from a parent and an association id only, with no data from the service. After
            // being marked loaded, the fields keep their initializer defaults, such as Width 5.0
            // and Length 10.0, until an update notification changes them. _aid feeds
            // OnUpdatedAssociation.
            this.IsLoaded = true;

            // Add BodyRect to server object subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Data operations ##################################################################

        /// <summary>
        ///   <para>
        ///     Retrieve / Update       From base object
        ///   </para>
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Perform a cast in case the parameter is a downcast of the actual base type
            gs.BodyRect downcast = data as gs.BodyRect;

            // Call the load method
            if (downcast != null)
            {
                // Data of any other type is ignored without error, because the as cast yields null
                // and the load is skipped.
                LoadData(downcast);
            }
        }

        /// <summary>
        ///   <para>
        ///     Retrieve / Update       This level
        ///   </para>
        /// </summary>
        internal void LoadData(gs.BodyRect data)
        {
            // Open comm
            lock (this.LockObject)
            {
                // Check if already loaded
                if ((IsLoaded == true) && (IsResourceObject == true))
                {
                    // A resource object that is already loaded returns here untouched. This means
                    // Reload on such an object fetches data from the service but leaves its fields
                    // as they were.
                    return;
                }

                // The argument is dereferenced here for the log message, so a null data object
                // fails with NullReferenceException before any state changes.
                Logger.DoLog("Loading BodyRect with OID: {0}", data.OID_Long);

                // Mark as loading until properties set (to prevent remote links from evaluating)
                this.IsLoaded = false;

                // Update OID (after CreateWithInitialData)
                if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long) == true))
                {
                    // A negative OID the session has mapped is replaced on the passed data object
                    // itself, so base.LoadData and the caller see the final OID. An unmapped
                    // negative OID stays as it is.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before the cache calls below, because they key this object by
                // OID_Long.
                SetOid(data.OID_Long);

                // Run base
                base.LoadData(data);

                // Add to 'newly created object cache'
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Load content
                _fieldAngle = data.Angle;
                // Fields are taken straight from the data without the equality check, range
                // attribute, rollback record or version used elsewhere.
                _fieldColor = data.Color;
                _fieldReflectivity = data.Reflectivity;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                // If anything between the IsLoaded reset and the end of this block throws,
                // IsLoaded stays false, because no finally restores it.
                _fieldLength = data.Length;

                // Save resource objects in global non-server object store
                if (this.IsResourceObject)
                {
                    // Resource objects also go into the static non-server store, in addition to
                    // the newly-created cache above. OnDeserialization uses the same store.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                
                // Update the type
                UpdateObjectType(ObjectType.BodyRect);

                // Loads complete
                OnLoadDataComplete(data);

                // Mark as fully loaded
                this.IsLoaded = true;
            }

        }

        /// <summary>
        ///   <para>
        ///     Manual retrieve data from service (overload with no parameter).
        ///   </para>
        /// </summary>
        public override void Reload()
        {
            // Refreshes from the service without a TransactionScope. LoadData takes LockObject
            // again on the same thread, which C# lock allows because Monitor is re-entrant.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyRect.Reload()");
            }



            // Counter for the reload attempts, checked against the session's maximum on each pass.
            int nRetries = 0;

            // Open comm
            lock (this.LockObject)
            {
                // Calling service
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Wrapping communicational error with 'try' block
                    try
                    {
                        // Reconnect if service seems to be down.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            // Reconnection check before fetching. The continue rechecks the
                            // attempt limit.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                            continue;
                        }

                        // The object is addressed by its own OID together with its parent and
                        // server object ids, and the returned record goes straight into LoadData.
                        gs.BodyRect data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                        // For a loaded resource object, LoadData returns at once. The fetch
                        // therefore only changes fields on other proxies.
                        LoadData(data);

                        // Success path: the service is marked alive and the loop ends.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Transport failures are counted through the helper. The loop ends quietly
                        // once attempts run out.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Anything else is logged and rethrown to the caller of Reload.
                        Logger.DoLog("BodyRect.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }                      
                }


            }

        }
        #endregion

        #region Attribute based members ##########################################################

        #region public BodyRect.Angle {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Body angle, as expressed in radians for offset purposes. Default: 0.0
        ///   </para>
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Angle
        {


            // Returns the cached field with no service call and no lock.
            get
            {
                return _fieldAngle;
            }

            // An equal value does nothing remotely. double.Equals treats NaN as equal to NaN, so
            // assigning NaN over NaN is skipped, and 0.0 over -0.0 also counts as equal and is
            // skipped.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldAngle.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Order matters inside the loop: the service call comes first. If it throws,
                    // neither the rollback record nor the field changes. Only after success is the
                    // old value recorded and the new one stored.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Liveness is checked before the remote set. The continue goes
                                    // back to the attempt-limit test.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Angle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldAngle, PropertyId.BodyRect_Angle, this);

                                // Perform service side modification while holding the lock
                                _fieldAngle = value;

                                // The alive flag is set only after the field has taken the new
                                // value.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures leave the field and rollback state
                                // untouched. The helper decides on the counter, and the loop
                                // retries.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected errors are logged and rethrown. The using block exits
                                // without Commit, and the field keeps its old value.
                                Logger.DoLog("BodyRect:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit is reached whether the loop ended by success or by running out of
                    // attempts. In the latter case, the field is unchanged but the scope still
                    // commits.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion
        #region public BodyRect.Color {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Changes an object's color in SIPLACE Pro Desk.
        ///   </para>
        /// </para>
        /// </summary>
        [DefaultValue(null)]
        [Architecture.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {


            // Returns the cached color without contacting the service.
            get
            {
                return _fieldColor;
            }

            // System.Drawing.Color.Equals compares name and state as well as the ARGB value. For
            // example, Color.Red and Color.FromArgb(255, 0, 0) are not equal, so assigning one
            // over the other still calls the service.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldColor.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Local counter for this assignment's attempts against the session limit.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Reconnection check. The continue skips set_Color_Long for
                                    // this pass.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldColor, PropertyId.BodyRect_Color, this);

                                // Perform service side modification while holding the lock
                                _fieldColor = value;

                                // Marks the service alive after the remote set, the rollback
                                // record and the local store have all succeeded.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Failed transport attempts leave _fieldColor as it was.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other errors propagate after logging. Commit is skipped.
                                Logger.DoLog("BodyRect:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The transaction commits once the loop ends, even when no attempt succeeded.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion
        #region public BodyRect.Reflectivity {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
        ///   </para>
        /// </para>
        /// </summary>
        [Architecture.Attributes.RangeValue(-1,100)]
        [DefaultValue(-1)]
        [Architecture.Attributes.Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int Reflectivity
        {


            // Plain field read. The value may still be -1 from the initializer if no load has
            // happened.
            get
            {
                return _fieldReflectivity;
            }

            // The value is not compared with the declared -1 to 100 range here. For example, 150
            // is forwarded to set_Reflectivity_Long unchanged by this setter.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldReflectivity.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Attempt counter for the reflectivity update.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Liveness check before the service call. The continue returns
                                    // to the limit test.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Reflectivity_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldReflectivity, PropertyId.BodyRect_Reflectivity, this);

                                // Perform service side modification while holding the lock
                                _fieldReflectivity = value;

                                // Success: the service is flagged alive and retrying stops.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication errors are counted and retried.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other errors are logged and rethrown without touching the field
                                // or the rollback record.
                                Logger.DoLog("BodyRect:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the scope after the retry loop, whatever the outcome of the loop.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion
        #region public BodyRect.Width {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Component body width (without leads) as expressed in mm's.
        ///   </para>
        /// </para>
        /// </summary>
        [Architecture.Attributes.RangeValue(0,300)]
        [DefaultValue(5)]
        [Architecture.Attributes.Documentation("Component body width (without leads) as expressed in mm's.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Width
        {


            // Cached width, set by LoadData, the setter, update notifications or undo.
            get
            {
                return _fieldWidth;
            }

            // Before any load, the field holds 5.0, so assigning 5.0 then makes no service call
            // and records nothing for rollback.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldWidth.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter for the width update, bounded by MaxNumberOfRetryAttempts.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Down-service check. The continue skips the remote set on
                                    // this pass.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Width_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldWidth, PropertyId.BodyRect_Width, this);

                                // Perform service side modification while holding the lock
                                _fieldWidth = value;

                                // Set only after set_Width_Long, the rollback record and the field
                                // write all succeed.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Transport failures are handed to the helper. The width is
                                // unchanged until a later attempt succeeds.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions escape after logging, skipping Commit.
                                Logger.DoLog("BodyRect:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Each successful or exhausted assignment commits its own TransactionScope.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion
        #region public BodyRect.Height {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Height of specified object in mm's.
        ///   </para>
        /// </para>
        /// </summary>
        [Architecture.Attributes.RangeValue(0,300)]
        [DefaultValue(1)]
        [Architecture.Attributes.Documentation("Height of specified object in mm's.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Height
        {


            // Returns the cached height.
            get
            {
                return _fieldHeight;
            }

            // Uses the same service-then-rollback-then-store order. RollbackManager receives the
            // old height under PropertyId.BodyRect_Height, the id IUndo.Undo switches on.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldHeight.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter local to this assignment.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Liveness check. The continue re-enters the loop test.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Height_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldHeight, PropertyId.BodyRect_Height, this);

                                // Perform service side modification while holding the lock
                                _fieldHeight = value;

                                // Flags the service alive only on the success path.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures count toward the limit through the
                                // helper.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown. The field and the rollback log stay
                                // untouched.
                                Logger.DoLog("BodyRect:double Height: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The scope commits after the loop, including when all attempts failed.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion
        #region public BodyRect.Length {get,set}

        /// <summary>
        /// This class does not impose an object lock. You are expected to lock using <see cref="ProxiesLockManager">proxies SDK business lock manager</see>.
        /// <para>
        ///   <para>
        ///     Component body length (not including leads) as expressed in mm's.
        ///   </para>
        /// </para>
        /// </summary>
        [Architecture.Attributes.RangeValue(0,300)]
        [DefaultValue(10)]
        [Architecture.Attributes.Documentation("Component body length (not including leads) as expressed in mm's.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Length
        {


            // Returns the cached length.
            get
            {
                return _fieldLength;
            }

            // Each assignment opens its own TransactionScope. Setting Width, Height and Length in
            // a row therefore runs three separate scopes, each with its own retry loop.
            set
            {
                // Setter Part 1: No Operation on same value
                if (_fieldLength.Equals(value))
                {
                    return;
                }

                // All communication
                using (Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter for this assignment, starting from zero.
                    int nRetries = 0;

                    // Open comm
                    lock (this.LockObject)
                    {
                        // Calling service
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Wrapping communicational error with 'try' block
                            try
                            {
                                // Reconnect if service seems to be down.
                                if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                {
                                    // Down-service check before set_Length_Long.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Service call
                                GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                // Setter Part 2: Undo + Local Set                                    
                                RollbackManager.Set(_fieldLength, PropertyId.BodyRect_Length, this);

                                // Perform service side modification while holding the lock
                                _fieldLength = value;

                                // Success: flag the service alive and stop retrying.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Transport errors are retried through the helper.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other errors are logged and propagate. Commit is not reached.
                                Logger.DoLog("BodyRect:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits after the loop, whether or not the remote set succeeded.
                    scope.Commit();
                }
                                        
            }

        }
        #endregion

        /// <summary>
        /// Notifies the service that this object's association changed, sending _aid narrowed to
        /// int together with the server object and parent ids. No TransactionScope is opened and no
        /// local field changes; only the remote call is retried.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Logging
            if (Logger.IsDebugEnabled)
            {
                // Debug log entry, built only when debug logging is on.
                Logger.DoLog("Starting BodyRect.OnUpdatedAssociation()");
            }



            // Attempt counter for the association notice.
            int nRetries = 0;

            // Open comm
            lock (this.LockObject)
            {
                // Calling service
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Wrapping communicational error with 'try' block
                    try
                    {
                        // Reconnect if service seems to be down.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            // Liveness check. The continue goes back to the limit test before the
                            // call.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                            continue;
                        }

                        // Service call
                        GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                        // Reached after AssociationChanged_Int_Long returns, so the session is
                        // marked alive.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors are counted and retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown to the caller.
                        Logger.DoLog("BodyRect.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }                      
                }


            }

        }

        #endregion Attribute based members

        #region Default Channel access ###########################################################
        /// <summary>
        /// Looks up the channel named IBodyRect for this proxy's session. It is called on every
        /// attempt rather than stored in a field, so each retry asks SessionManager for the channel
        /// again.
        /// </summary>
        private svc.IBodyRect GetChannel()
        {
            // The type argument and the name string identify the same service contract for
            // SessionManager.
            return SessionManager.GetChannel<svc.IBodyRect>("IBodyRect", this.SessionInstance);
        }
        #endregion Default Channel access

        #region Explicit Interface member implementations ########return a proxy instance##############
        /// <summary>
        /// Exposes the same channel GetChannel returns, typed as object, for callers that only know
        /// IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            // A new lookup on every call, tied to this proxy's current session.
            return GetChannel();
        }
        #endregion

        #region Processing event notifications from the service###################################

        /// <summary>
        /// Process a create subobject notification
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Get association id
            int nAid = notificationCreate.AID_Int;
            
            // Call implementation
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process a delete subobject notification. Returns true if object found in objectstore
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Call implementation
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process an update notification
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Iterate the update packets
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // Get version
                int nVersion = (int) updatePacket.Version;

                // Get property
                PropertyId propId = (PropertyId)updatePacket.PropertyId_Int; 
                // Each packet names one property. The five numeric properties go through
                // SetVersionAndUpdate with the packet's version, Color is copied straight from
                // ColorValue, and any other id is handed to OnCustomProcessUpdateNotification.
                switch (propId)
                {               
                    case PropertyId.BodyRect_Angle:
                        // The field is passed by reference with the version and the new value, so
                        // the base helper writes it directly. No service call or rollback record
                        // is made.
                        this.SetVersionAndUpdate(PropertyId.BodyRect_Angle, nVersion, ref this._fieldAngle, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.BodyRect_Color:
                        // Assigned without a version, so a Color packet always replaces the field,
                        // whatever its version.
                        this._fieldColor = updatePacket.ColorValue;
                        break;
                    case PropertyId.BodyRect_Reflectivity:
                        // Reflectivity receives the packet value cast to int, unlike the double
                        // properties.
                        this.SetVersionAndUpdate(PropertyId.BodyRect_Reflectivity, nVersion, ref this._fieldReflectivity, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.BodyRect_Width:
                        // Width follows the same versioned path as Angle.
                        this.SetVersionAndUpdate(PropertyId.BodyRect_Width, nVersion, ref this._fieldWidth, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.BodyRect_Height:
                        // Height follows the same versioned path.
                        this.SetVersionAndUpdate(PropertyId.BodyRect_Height, nVersion, ref this._fieldHeight, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.BodyRect_Length:
                        // Length follows the same versioned path.
                        this.SetVersionAndUpdate(PropertyId.BodyRect_Length, nVersion, ref this._fieldLength, (double)updatePacket.NewValue);
                        break;                  
                    // Ids not handled by this class go to the custom hook, one packet at a time.
                    default:
                        // Call implementation
                        OnCustomProcessUpdateNotification(updatePacket);
                        break; 
                }
            }
        }
        #endregion Processing event notifications from the service

        #region Hierarchy search and seek methods ################################################

        /// <summary>
        /// Find an object in the structure
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and forwards, so both overloads find the same
            // objects.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find an object in the structure
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Stays null if InternalFindObject throws. The finally block then logs the not-found
            // message before the exception propagates.
            IObject findObject = null;

            // Logging
            if (Logger.IsDebugEnabled)
            {
                // Logs the requested OID together with this object's own OID.
                Logger.DoLog("Starting BodyRect[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                // The self check and the hook call happen in InternalFindObject.
                findObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                              
                // Logging
                if (findObject != null)
                {
                    // The found object's runtime type name is logged for each successful search.
                    Logger.DoLog("BodyRect[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    // Also reached when the search threw, since findObject is still null then.
                    Logger.DoLog("BodyRect[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            // Null when neither this object nor the hook matched.
            return findObject;
        }

        /// <summary>
        /// Find an object in the structure - deep search. Note that this
        /// search is only viable for clients False attaching to live model
        /// where all objects are loaded.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening forwarder for the deep search.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an object in the structure - deep search. Note that this
        /// search is only viable for clients False attaching to live model
        /// where all objects are loaded.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Null unless the deep search returns a match. It also stays null on exceptions.
            IObject findObject = null;

            // Logging
            if (Logger.IsDebugEnabled)
            {
                // Debug entry for the deep search.
                Logger.DoLog("Starting BodyRect[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
                // The deep search differs only in calling InternalFindObjectDeep, which checks
                // this object and then OnInternalFindObjectDeep.
                findObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                              
                // Logging
                if (findObject != null)
                {
                    // Logs the matched type name.
                    Logger.DoLog("BodyRect[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    // Logged both for a genuine miss and for a search that threw.
                    Logger.DoLog("BodyRect[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            // Returns the deep match or null.
            return findObject;
        }

        /// <summary>
        /// Get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include lazzy evaluated properties</param>
        /// <param name="nHierarchyLevel">Distance from requesting parent. Used to limit
        /// the number of objects that gets included.</param>
        /// <param name="dictServerObjects">Unique references of all items that are included</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the logging and the try, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                // A null dictionary is rejected with ArgumentNullException naming the parameter.
                throw new ArgumentNullException("dictServerObjects");
            }
            // Logging
            if (Logger.IsDebugEnabled)
            {
                // Logs both flags with this object's OID.
                Logger.DoLog("Starting BodyRect[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                // The hierarchy level is raised by one inside InternalGetChildServerObjects before
                // the hook runs.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                              
                // Logging
                Logger.DoLog("BodyRect[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Return a list of child subobjects
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Sanity checks
            if (childObjects == null)
            {
                // This guard runs before InternalGetChildSubObjects, which adds to the list
                // without checking it.
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // This object is added first, then the hook adds any children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            
        }


        /// <summary>
        /// Search for a serverobject in current context
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening forwarder for the server-object search.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for a serverobject in current context
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Stays null if the search throws, so the finally block logs a miss.
            IObject findObject = null;

            // Logging
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyRect[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                // Unlike the other searches, this one does not compare against this object's OID.
                // InternalFindServerObject hands the id straight to OnInternalFindServerObject.
                findObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                              
                // Logging
                if (findObject != null)
                {
                    // Logs the matched server object's type name.
                    Logger.DoLog("BodyRect[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    // Covers both a miss and a thrown search.
                    Logger.DoLog("BodyRect[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return findObject;
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The int overload forwards to the long version.
            return IsReferencedInHierarchy((long)nOid);
        }


        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts false, so if the internal check throws, the finally block logs false before
            // the exception leaves.
            bool bValue = default(bool);

            // Logging
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BodyRect[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                // True when the OID is this object's own or the hook reports a reference.
                bValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                              
                // Logging
                Logger.DoLog("BodyRect[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bValue, this.OID_Long);
            }

            return bValue;
        }


        #endregion Hierarchy search and seek methods

        #region Undo interface / local undo members ##############################################

        /// <summary>
        /// Explicit impl. of local undo operation
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Any further entries in it are not
            // processed by this method.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            // Holds what RollbackManager.Set recorded before the change, that is, the field's
            // prior value.
            object oldValue = property.Value;

            switch (id)
            {                  
                    
                case PropertyId.BodyRect_Angle:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldAngle = this._fieldAngle;
                    // Restores the field directly, with no service call, no new rollback record
                    // and no version check. A null recorded value would fail the unboxing cast
                    // with NullReferenceException.
                    this._fieldAngle = (double) oldValue;
                    oldValue = fieldAngle;
                    
                    break;
                      
                    
                case PropertyId.BodyRect_Color:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldColor = this._fieldColor;
                    // Color is restored the same way, by unboxing the recorded Color.
                    this._fieldColor = (System.Drawing.Color) oldValue;
                    oldValue = fieldColor;
                    
                    break;
                      
                    
                case PropertyId.BodyRect_Reflectivity:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldReflectivity = this._fieldReflectivity;
                    // Reflectivity is unboxed as int, so the recorded value has to be a boxed int
                    // for the cast to succeed.
                    this._fieldReflectivity = (int) oldValue;
                    oldValue = fieldReflectivity;
                    
                    break;
                      
                    
                case PropertyId.BodyRect_Width:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldWidth = this._fieldWidth;
                    // Width is restored locally from the recorded double.
                    this._fieldWidth = (double) oldValue;
                    oldValue = fieldWidth;
                    
                    break;
                      
                    
                case PropertyId.BodyRect_Height:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldHeight = this._fieldHeight;
                    // Height is restored locally from the recorded double.
                    this._fieldHeight = (double) oldValue;
                    oldValue = fieldHeight;
                    
                    break;
                      
                    
                case PropertyId.BodyRect_Length:  

                    // Logging
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");                          

                    // Store and reset
                    object fieldLength = this._fieldLength;
                    // Length is restored locally from the recorded double.
                    this._fieldLength = (double) oldValue;
                    oldValue = fieldLength;
                    
                    break;
                      
                default:
                    
                    // Property ids outside this class go to OnCustomUndo with the recorded value.
                    oldValue = OnCustomUndo(id, oldValue);
                    break;
            }
        }

        #endregion

        #region Local hierarchy seek and search methods ###########################################

        /// <summary>
        /// Implementation of the seek within this object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening forwarder for the shallow internal search.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns this when the OID matches, before consulting OnInternalFindObject, so the hook
        /// never sees a request for this object's own OID.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Initialize
                IObject findObject = null;

                // Check for self
                if (this.OID_Long == nOid)
                {
                    // A match on this object's own OID ends the search immediately.
                    return this;
                }
                else
                {
                    // Call implementation
                    findObject = OnInternalFindObject(nOid);
                }

                // Whatever the hook returned, possibly null.
                return findObject;
            }
            catch (Exception ex)
            {
                // Failures are logged with this method's name and rethrown to the public wrapper,
                // which logs them again.
                Logger.DoLog("BodyRect.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }       
        }

        /// <summary>
        /// Implementation of the deep seek within this object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening forwarder for the deep internal search.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Implementation of the deep seek within this object
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Initialize
                IObject findObject = null;

                // Check for self
                if (this.OID_Long == nOid)
                {
                    // The self match short-circuits the deep hook, just as in the shallow search.
                    return this;
                }
                else
                {
                    // Call implementation
                    findObject = OnInternalFindObjectDeep(nOid);
                }

                // Result of OnInternalFindObjectDeep, or null.
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }       
        }

        /// <summary>
        /// Perform actual retrieval of child nodes.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The level grows by one before the hook, so a call starting at 0 passes 1 to
            // OnInternalGetChildServerObjects. The caller's variable is unaffected because the int
            // is passed by value.
            try
            {
                // Increment hierarchyLevel
                nHierarchyLevel = nHierarchyLevel + 1;

                // Call to retrieve child instances.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } 
        }

        /// <summary>
        /// Return a list of child subobjects
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // This object is added before its children, and no duplicate check is made. Calling
            // twice with the same list therefore adds this object twice.
            try
            {
                // Add self
                childObjects.Add(this);

                // Call implementation to add child instances
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } 
        }

        /// <summary>
        /// Private method: Search for a serverobject in current context recursivly.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening forwarder for the internal server-object search.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Private method: Search for a serverobject in current context recursivly.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // No self check here. The id goes straight to OnInternalFindServerObject, and
            // exceptions are logged and rethrown.
            try
            {
                // Check for self
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyRect.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } 
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening forwarder for the internal reference check.
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Returns true for this object's own OID without calling the hook. Otherwise the hook's
        /// answer is returned.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Check for self
                if (this.OID_Long == nOid)
                {
                    // The object counts as referenced in its own hierarchy.
                    return true;
                }
                else
                {
                    // Delegates every other OID to the hook.
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name and rethrown to
                // IsReferencedInHierarchy.
                Logger.DoLog("BodyRect.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } 
        }

        #endregion
    }
}

#pragma warning restore 1591, 1587, 1570, 1572, 1573, 1574, 1584, 4018
