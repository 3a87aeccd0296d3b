/*
 * A client-side proxy for a diamond fiducial shape whose eleven values live on a remote service
 * and are mirrored in private fields here. Construction either asks the service to create the
 * object, optionally seeded with the non-null arguments, and loads the returned data, or builds
 * the proxy from data, a create notification or an association id that a parent supplies. Every
 * service call follows the same pattern: take LockObject, loop while the attempt counter is below
 * SessionInstance.MaxNumberOfRetryAttempts, revive the channel when the service is marked dead,
 * call IFidShapeDiamond, then mark the service alive. Setters record the old value with
 * RollbackManager inside a TransactionScope, while IUndo.Undo and ProcessUpdateNotification change
 * fields locally only. Most find methods first compare against this object's own OID and leave the
 * rest to the On... hooks.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    /// <summary>
	/// Describes a diamond shaped fiducial marker.
	/// </summary>
    [Serializable]
	public sealed class FidShapeDiamond : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase , IDeserializationCallback, IProxy, IUndo
	{
        #region Members
		/// <summary>
		/// Mirror of the server's Open flag. _fieldOpen and the two offsets start at the language
		/// defaults false and 0, and _fieldColor starts at default(Color), the empty color;
		/// LoadData overwrites all of these fields with the service's values.
		/// </summary>
		bool _fieldOpen;
		Color _fieldColor;
		double _fieldOffsetX;
		double _fieldOffsetY;
		/// <summary>
		/// FeatureIsBright starts true while Open starts false. These initializers hold only until
		/// LoadData runs, so the association-id constructor keeps all of them and the notification
		/// constructor keeps any that its update packets do not name.
		/// </summary>
		bool _fieldFeatureIsBright = true;
		/// <summary>
		/// Width 0.3 and Length 1.6 match their DefaultValue attributes, and both properties
		/// declare a range of 0 to 300 through RangeValue.
		/// </summary>
		double _fieldWidth = 0.3;
		double _fieldLength = 1.6;
		/// <summary>
		/// SizeTolX 0.2 and SizeTolY 0.05 mirror their DefaultValue attributes, and both properties
		/// declare a range of 0 to 100.
		/// </summary>
		double _fieldSizeTolX = 0.2;
		double _fieldSizeTolY = 0.05;
		/// <summary>
		/// Thickness 0.1 and ThicknessTol 0.01 follow the same pattern, with a declared range of 0
		/// to 100; the Thickness documentation ties it to the open form of the feature.
		/// </summary>
		double _fieldThickness = 0.1;
		double _fieldThicknessTol = 0.01;
        #endregion

        #region Constructors

		#region Client Constructor

		/// <summary>
		/// Client Constructor.  Creates a new FidShapeDiamond object using default Session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond(System.Nullable<System.Boolean> bFeatureIsBright, System.Nullable<System.Double> dWidth, System.Nullable<System.Double> dLength, System.Nullable<System.Double> dSizeTolX, System.Nullable<System.Double> dSizeTolY, System.Nullable<System.Boolean> bOpen, System.Nullable<System.Double> dThickness, System.Nullable<System.Double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<System.Double> dOffsetX, System.Nullable<System.Double> dOffsetY)
        {
			// In this obsolete overload no session is passed, so SessionInstance is whatever the
			// parameterless base constructor provides; otherwise it works like the session
			// overload below. A null argument leaves that property at whatever the new data
			// contract object holds, and a non-null one is copied before the create call.
			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");

            // The scope wraps the whole create, so Commit only runs after the retry loop ends. If
            // an exception escapes the loop, the using block disposes the scope without Commit
            // having been called.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The counter is shared with ReliableChannelHelper through ref. The loop below
                // stops once the counter reaches SessionInstance.MaxNumberOfRetryAttempts, so with
                // a limit of 0 or less the service is never called at all.
                int nRetryAttempt = 0;

                // LockObject serializes this create with LoadData, Reload, the setters and
                // OnUpdatedAssociation, which take the same lock. LoadData takes it again from
                // inside the loop, which a C# lock allows on the same thread.
                lock (LockObject)
                {
                    // Each pass ends by one of three routes: break on success, another pass after
                    // a handled communication error, or a rethrown exception for anything else.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service dead and is not still
                            // initializing, the create is not attempted. ForceCheckAlive gets the
                            // counter by reference, and continue returns to the loop condition,
                            // which re-tests the counter that ForceCheckAlive may have changed.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }

                            // A fresh data contract object is built on every attempt, so a retry
                            // after a communication failure resends the same seeded values.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond objectFidShapeDiamond = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond();
                            // The nullable arguments let callers set only some properties. For
                            // example, passing dWidth 0.5 with every other argument null sends a
                            // data object whose Width is 0.5 and whose other members keep the
                            // contract's own values.
                            if (bFeatureIsBright != null)
                            {
                                objectFidShapeDiamond.FeatureIsBright = (System.Boolean)bFeatureIsBright;
                            }
                            if (dWidth != null)
                            {
                                objectFidShapeDiamond.Width = (System.Double)dWidth;
                            }
                            if (dLength != null)
                            {
                                objectFidShapeDiamond.Length = (System.Double)dLength;
                            }
                            if (dSizeTolX != null)
                            {
                                objectFidShapeDiamond.SizeTolX = (System.Double)dSizeTolX;
                            }
                            if (dSizeTolY != null)
                            {
                                objectFidShapeDiamond.SizeTolY = (System.Double)dSizeTolY;
                            }
                            if (bOpen != null)
                            {
                                objectFidShapeDiamond.Open = (System.Boolean)bOpen;
                            }
                            if (dThickness != null)
                            {
                                objectFidShapeDiamond.Thickness = (System.Double)dThickness;
                            }
                            if (dThicknessTol != null)
                            {
                                objectFidShapeDiamond.ThicknessTol = (System.Double)dThicknessTol;
                            }
                            // Color goes through the same null test as the other arguments, so a
                            // caller can leave it to the contract's value by passing null instead
                            // of a Color.
                            if (objColor != null)
                            {
                                objectFidShapeDiamond.Color = (System.Drawing.Color)objColor;
                            }
                            if (dOffsetX != null)
                            {
                                objectFidShapeDiamond.OffsetX = (System.Double)dOffsetX;
                            }
                            if (dOffsetY != null)
                            {
                                objectFidShapeDiamond.OffsetY = (System.Double)dOffsetY;
                            }
                            // CreateWithInitialData returns the server's version of the new
                            // object. LoadData copies it into the fields, assigns the OID and
                            // registers this proxy in the object cache, so the field initializers
                            // are overwritten at this point.
                            LoadData(GetChannel().CreateWithInitialData(objectFidShapeDiamond));
                            // Reaching this line means the call succeeded, so the session is
                            // marked alive again for every other caller that tests IsServiceAlive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            // Communication and socket failures do not leave the constructor
                            // directly. HandleCommunicationError receives the counter by
                            // reference, and the loop repeats the create while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is logged with its full signature and rethrown
                            // unchanged. The using block then disposes the scope without reaching
                            // Commit.
                            Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                // Commit runs whenever the loop exits normally, whether by break after a
                // successful create or because the attempt counter reached the limit.
                transactionScope.Commit();
            }
		}

		/// <summary>
		/// Client Constructor.  Creates a new FidShapeDiamond object using specified Session.
		/// </summary>
		public FidShapeDiamond(System.Nullable<System.Boolean> bFeatureIsBright, System.Nullable<System.Double> dWidth, System.Nullable<System.Double> dLength, System.Nullable<System.Double> dSizeTolX, System.Nullable<System.Double> dSizeTolY, System.Nullable<System.Boolean> bOpen, System.Nullable<System.Double> dThickness, System.Nullable<System.Double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<System.Double> dOffsetX, System.Nullable<System.Double> dOffsetY, Session session)
            : base(session)
        {
			// Same create-with-initial-data flow as the obsolete overload, but base(session) binds
			// the proxy to the given session, as the Obsolete message asks for when more than one
			// adapter is connected.
			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");

            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }

                            // As in the other overload, a new data object is created per attempt
                            // and seeded only from the non-null arguments.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond objectFidShapeDiamond = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond();
                            if (bFeatureIsBright != null)
                            {
                                objectFidShapeDiamond.FeatureIsBright = (System.Boolean)bFeatureIsBright;
                            }
                            if (dWidth != null)
                            {
                                objectFidShapeDiamond.Width = (System.Double)dWidth;
                            }
                            if (dLength != null)
                            {
                                objectFidShapeDiamond.Length = (System.Double)dLength;
                            }
                            if (dSizeTolX != null)
                            {
                                objectFidShapeDiamond.SizeTolX = (System.Double)dSizeTolX;
                            }
                            if (dSizeTolY != null)
                            {
                                objectFidShapeDiamond.SizeTolY = (System.Double)dSizeTolY;
                            }
                            if (bOpen != null)
                            {
                                objectFidShapeDiamond.Open = (System.Boolean)bOpen;
                            }
                            if (dThickness != null)
                            {
                                objectFidShapeDiamond.Thickness = (System.Double)dThickness;
                            }
                            if (dThicknessTol != null)
                            {
                                objectFidShapeDiamond.ThicknessTol = (System.Double)dThicknessTol;
                            }
                            if (objColor != null)
                            {
                                objectFidShapeDiamond.Color = (System.Drawing.Color)objColor;
                            }
                            if (dOffsetX != null)
                            {
                                objectFidShapeDiamond.OffsetX = (System.Double)dOffsetX;
                            }
                            if (dOffsetY != null)
                            {
                                objectFidShapeDiamond.OffsetY = (System.Double)dOffsetY;
                            }
                            // LoadData both fills the fields and puts this instance into
                            // SessionInstance.ObjectCache, so the new object is only registered
                            // once this line succeeds.
                            LoadData(GetChannel().CreateWithInitialData(objectFidShapeDiamond));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // The log text names the session overload, so failures in the two
                            // seeding constructors can be told apart in the log.
                            Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                // Commit is also reached when every attempt failed with communication errors,
                // exactly as in the obsolete overload.
                transactionScope.Commit();
            }
		}

		#endregion
		#region Implicit Interface Implementation

        /// <summary>
        /// Runs once deserialization has rebuilt the object graph. It first attaches the shared
        /// InitializingSessionForDeserialization, then re-registers resource objects under their
        /// OID, and finally restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Set a temp Session
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are re-added, under OID_Long, to the cache of the session just
            // set; other deserialized objects are not put into the cache here. The null test skips
            // the registration when _session is unset.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are rebuilt last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

		#endregion
		#endregion

		#region Internal Constructors

		/// <summary>
		/// FidShapeDiamond Default Constructor.  Used by client. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond()
            :base()
        {
            // This parameterless obsolete constructor asks the service for a new object with
            // server-side defaults through Create. Unlike the constructors that take initial
            // values, it runs without a TransactionScope.
            if (Logger.IsDebugEnabled) 
					Logger.DoLog("Starting FidShapeDiamond()");

            // Same retry counter as the seeding constructors; it is local, so every construction
            // gets a full set of attempts.
            int nRetryAttempt = 0;

            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The dead-service check comes before the call on every pass, so a session
                        // already marked dead costs no remote call until ForceCheckAlive has run.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }

                        // Create takes no arguments, so every property comes from the service's
                        // defaults; LoadData then replaces the field initializers with those
                        // values.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Socket and communication errors are retried through the helper, as in
                        // every other service call in this class.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Other exceptions are logged and rethrown, leaving the proxy without data
                        // from the service.
                        Logger.DoLog("FidShapeDiamond(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// FidShapeDiamond Default Constructor.  Used by client. 
		/// </summary>
        public FidShapeDiamond(Session session)
            :base(session)
        {
            // Session-bound variant of the default constructor. It also has no TransactionScope
            // around the Create call, and its start message is the same as the parameterless
            // overload's.
            if (Logger.IsDebugEnabled) 
					Logger.DoLog("Starting FidShapeDiamond()");

            int nRetryAttempt = 0;

            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }

                        // The returned data goes through the same LoadData path as in the seeding
                        // constructors, including the OID remapping and the cache registration.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("FidShapeDiamond(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// Wraps data that a parent already holds, with no service call. SetParent gets true as its
		/// first flag here, unlike the other internal constructors, and LoadData runs before
		/// AddToServerObjectSubObjectCache, so the object already has its OID and values when it is
		/// added.
		/// </summary>
		internal FidShapeDiamond(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor but for an object reached through an association.
		/// SetParent gets false as its first flag, and _aid is stored after loading;
		/// OnUpdatedAssociation later sends it to the service as an int.
		/// </summary>
		internal FidShapeDiamond(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification without calling the service. The base
		/// receives the notification, the object type is set explicitly because LoadData is
		/// skipped, and values arrive only through the optional update embedded in the
		/// notification.
		/// </summary>
		internal FidShapeDiamond(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.FidShapeDiamond);

			// Without an embedded update every field keeps its initializer; for example, Width
			// stays 0.3 and Open stays false until a later update notification or Reload.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set even though no data object was loaded, so a later LoadData on a
			// resource object returns early.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Placeholder for an association slot, built only from the association id with no data or
		/// notification. All fields keep their initializers, and IsLoaded is set to true as in the
		/// notification constructor.
		/// </summary>
		internal FidShapeDiamond(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.FidShapeDiamond);

			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

        #region ILoadData<ObjectBase> Members

        /// <summary>
        /// Entry point for loading through the base class with a general ObjectBase. Data of any
        /// other type, or null, is ignored without error, because the as-cast then yields null.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond FidShapeDiamondData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond;
            if (FidShapeDiamondData != null)
                LoadData(FidShapeDiamondData);
        }

        /// <summary>
        /// Copies one server data object into this proxy under LockObject. In order, it fixes up
        /// the OID, lets the base load its part, registers the proxy in the session cache, copies
        /// the eleven fields and raises OnLoadDataComplete.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload and any
                // later load of the same resource leave its fields as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // This message is logged without the IsDebugEnabled test that guards the Starting
                // messages elsewhere.
                Logger.DoLog("Loading FidShapeDiamond with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole copy, so if any step below throws, the object
                // is left marked as not loaded.
                IsLoaded = false;
                // A negative OID that the session has a mapping for is replaced before use. For
                // example, with MapOids holding -7 mapped to 1042, data.OID_Long becomes 1042 and
                // SetOid stores 1042; unmapped negative OIDs and all non-negative ones pass
                // through unchanged. The caller's data object is itself modified.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base part is loaded after the OID is set and before the cache registration
                // below.
                base.LoadData(data);

                // The proxy is registered under the possibly remapped OID_Long, before the field
                // values are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// All eleven fields are replaced from data in one pass. The getters read these
				// fields without taking LockObject.
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldWidth = data.Width;
				_fieldLength = data.Length;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldOpen = data.Open;
				_fieldThickness = data.Thickness;
				_fieldThicknessTol = data.ThicknessTol;
				_fieldColor = data.Color;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;

                // Object with static OID must be inserted on cache...
                if (IsResourceObject)
                {
                    // Resource objects also go into the static part of the cache, keyed by the
                    // same OID as the newly-created entry above.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set on every load, so proxies built through LoadData and
                // through the notification constructors end up with the same type.
                this.UpdateObjectType(ObjectType.FidShapeDiamond);

                // OnLoadDataComplete sees the fields already filled, but IsLoaded is still false
                // while it runs.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

		/// <summary>
		/// Fetches the current data by OID, parent id and server object id and pushes it through
		/// LoadData. Unlike the setters, Reload uses no TransactionScope and makes no
		/// RollbackManager entry.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond.Reload()");

			int nRetryAttempt = 0;

			lock (LockObject)
			{
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
						// For a loaded resource object LoadData returns at once, so the fetched
						// data is dropped and only the alive flag below changes.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						Logger.DoLog("FidShapeDiamond.Reload(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		#endregion

		#region Public Read/Write Properties

		/// <summary>
		/// Specifies if lead is brighter than background (contrast)
		/// </summary>
		[DefaultValue((System.Boolean)true), Documentation(@"Specifies if lead is brighter than background (contrast)"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean FeatureIsBright
		{
			// Getters return the cached field with no lock and no service call; the value is only
			// as current as the last load, set, update notification or undo.
			get { return _fieldFeatureIsBright; }
			set
			{
				// An unchanged value returns before any transaction, lock or service call, so no
				// rollback entry is made; for example, setting true when the field is already true
				// does nothing.
				if (_fieldFeatureIsBright.Equals(value))
				{
					return;
				}

				// The TransactionScope spans the service call and the rollback record, and Commit
				// is reached only when the retry loop exits without an exception.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// The service is updated first. If this call throws, the rollback
								// entry and the field below are never touched, so the proxy keeps
								// matching the service.
								GetChannel().set_FeatureIsBright_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Boolean)value);

								// The old value goes to RollbackManager, keyed by the property id,
								// before the field changes, so the transaction can restore it. The
								// order matters, because after the next line the old value is
								// gone.
								RollbackManager.Set(_fieldFeatureIsBright,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_FeatureIsBright, this);
								_fieldFeatureIsBright = (System.Boolean)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					// Also reached when all attempts failed with communication errors; the field
					// then still holds its old value.
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Width
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)300), DefaultValue((System.Double)0.3), Documentation(@"Width"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double Width
		{
			get { return _fieldWidth; }
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so those
				// assignments send nothing. For example, with Width at 0.3, assigning 0.3 returns
				// here, while assigning 0.5 goes on to the service and records 0.3 for rollback.
				if (_fieldWidth.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// Width is declared with a range of 0 to 300 by its RangeValue
								// attribute, and the value is passed to set_Width_Long exactly as
								// given.
								GetChannel().set_Width_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								// Records the current width, for example 0.3, under
								// FidShapeDiamond_Width before the new value replaces it.
								RollbackManager.Set(_fieldWidth,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_Width, this);
								_fieldWidth = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double Width: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Length
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)300), DefaultValue((System.Double)1.6), Documentation(@"Length"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double Length
		{
			get { return _fieldLength; }
			set
			{
				// Same pattern as Width: values that are equal under double.Equals skip the
				// transaction and the service entirely.
				if (_fieldLength.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// Only this single property is sent; the other fields are neither
								// re-sent nor re-read by the call.
								GetChannel().set_Length_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldLength,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_Length, this);
								_fieldLength = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double Length: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// SizeTolX
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)100), DefaultValue((System.Double)0.2), Documentation(@"SizeTolX"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolX
		{
			get { return _fieldSizeTolX; }
			set
			{
				// A tolerance equal to the current one returns here, so repeated writes of the
				// same tolerance cost no service calls.
				if (_fieldSizeTolX.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								GetChannel().set_SizeTolX_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								// The rollback record uses FidShapeDiamond_SizeTolX, the same id
								// that ProcessUpdateNotification and IUndo.Undo switch on.
								RollbackManager.Set(_fieldSizeTolX,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_SizeTolX, this);
								_fieldSizeTolX = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double SizeTolX: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// SizeTolY
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)100), DefaultValue((System.Double)0.05), Documentation(@"SizeTolY"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolY
		{
			get { return _fieldSizeTolY; }
			set
			{
				// Equal values under double.Equals return early, as in the other numeric setters.
				if (_fieldSizeTolY.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// The Y tolerance is sent on its own; changing both tolerances
								// takes two separate service calls, each with its own transaction.
								GetChannel().set_SizeTolY_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldSizeTolY,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_SizeTolY, this);
								_fieldSizeTolY = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double SizeTolY: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Open or closed
		/// </summary>
		[DefaultValue((System.Boolean)false), Documentation(@"Open or closed"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean Open
		{
			get { return _fieldOpen; }
			set
			{
				// Flipping Open sends only the flag; Thickness and ThicknessTol keep their values
				// whichever way Open is set.
				if (_fieldOpen.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// The new flag goes to the service before the rollback record is
								// made and the field is changed.
								GetChannel().set_Open_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Boolean)value);

								RollbackManager.Set(_fieldOpen,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_Open, this);
								_fieldOpen = (System.Boolean)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:bool Open: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Thickness of the feature if open
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)100), DefaultValue((System.Double)0.1), Documentation(@"Thickness of the feature if open"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double Thickness
		{
			get { return _fieldThickness; }
			set
			{
				// Equal values under double.Equals return before the transaction is opened.
				if (_fieldThickness.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// The value is passed to set_Thickness_Long as given, whether Open
								// is true or false.
								GetChannel().set_Thickness_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldThickness,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_Thickness, this);
								_fieldThickness = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double Thickness: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Thickness tolerance
		/// </summary>
		[RangeValue((System.Double)0, (System.Double)100), DefaultValue((System.Double)0.01), Documentation(@"Thickness tolerance"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double ThicknessTol
		{
			get { return _fieldThicknessTol; }
			set
			{
				// The same early return applies here; setting 0.01 over an existing 0.01 sends
				// nothing.
				if (_fieldThicknessTol.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								GetChannel().set_ThicknessTol_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldThicknessTol,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_ThicknessTol, this);
								_fieldThicknessTol = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double ThicknessTol: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Changes an object's color
		/// </summary>
		[DefaultValue((System.String)null), Documentation(@"Changes an object's color"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
			set
			{
				// Color.Equals compares the ARGB value together with the known-color and name
				// state. So Color.Red and Color.FromArgb(255, 0, 0) count as different here and
				// trigger a service call, even though they draw the same.
				if (_fieldColor.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// The whole Color struct is sent, so its name state travels along
								// with the ARGB value.
								GetChannel().set_Color_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Drawing.Color)value);

								// The old Color is boxed into the rollback record, and IUndo.Undo
								// later unboxes it with a Color cast.
								RollbackManager.Set(_fieldColor,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_Color, this);
								_fieldColor = (System.Drawing.Color)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// OffsetX
		/// </summary>
		[RangeValue((System.Double)(-100), (System.Double)100), DefaultValue((System.Double)0), Documentation(@"OffsetX"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double OffsetX
		{
			get { return _fieldOffsetX; }
			set
			{
				// Offsets may be negative; their declared range of -100 to 100 is the only range
				// among these properties that goes below zero.
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// Sends the new X offset on its own; OffsetY is not touched by
								// this call.
								GetChannel().set_OffsetX_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldOffsetX,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_OffsetX, this);
								_fieldOffsetX = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// OffsetY
		/// </summary>
		[RangeValue((System.Double)(-100), (System.Double)100), DefaultValue((System.Double)0), Documentation(@"OffsetY"), Model((System.Boolean)true), PropertyStereoType(PropertyType.Primitive)]
		public System.Double OffsetY
		{
			get { return _fieldOffsetY; }
			set
			{
				// Equal values return early, so assigning 0 to a fresh offset of 0 does nothing.
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;

					lock (LockObject)
					{
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
									continue;
								}

								// As with OffsetX, the old value is recorded for rollback only
								// after this call succeeds.
								GetChannel().set_OffsetY_Long(OID_Long,ParentId_Long,ServerObjectId, (System.Double)value);

								RollbackManager.Set(_fieldOffsetY,(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId.FidShapeDiamond_OffsetY, this);
								_fieldOffsetY = (System.Double)value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("FidShapeDiamond:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region Methods - Internal

		/// <summary>
		/// Tells the service that this object's association changed, sending the stored _aid as an
		/// int together with ServerObjectId, ParentId_Long and ServerObjectId again. No transaction
		/// or rollback entry is involved.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond.OnUpdatedAssociation()");

			int nRetryAttempt = 0;

			lock (LockObject)
			{
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
						// In this file, _aid is assigned only by the two constructors that take an
						// AssociationId.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						Logger.DoLog("FidShapeDiamond.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

        #endregion

        #region Methods - Properties

        /// <summary>
        /// The channel is looked up on every call rather than kept in a field, so each retry
        /// attempt asks SessionManager again for the IFidShapeDiamond channel of the current
        /// session.
        /// </summary>
        private IFidShapeDiamond GetChannel()
		{
			return (IFidShapeDiamond)SessionManager.GetChannel<IFidShapeDiamond>("IFidShapeDiamond", SessionInstance);
		}
        /// <summary>
        /// IProxy hands out the raw service channel to callers that work with proxies generically.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

		#region Methods - Client Notifications

		/// <summary>
		/// Handling of create notifications is left entirely to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		
		/// <summary>
		/// This shape handles no sub-object deletions itself, and the custom hook's result is
		/// returned as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

        /// <summary>
        /// Applies server-side changes packet by packet without calling the service or touching
        /// RollbackManager. Each known property goes through SetVersionAndUpdate with the packet's
        /// version, which receives the field by ref.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int updateVersion = packet.Version;

                // PropertyId_Int is cast to the PropertyId enum, and values that match none of the
                // eleven cases go to OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
				{
				    case PropertyId.FidShapeDiamond_FeatureIsBright:
					    // NewValue is unboxed with a direct cast, so it must hold a bool here and
					    // a double in the numeric cases; a boxed int for Width, for example, would
					    // throw InvalidCastException.
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_FeatureIsBright,updateVersion,ref _fieldFeatureIsBright, (bool)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_Width:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Width,updateVersion,ref _fieldWidth, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_Length:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Length,updateVersion,ref _fieldLength, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_SizeTolX:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_SizeTolX,updateVersion,ref _fieldSizeTolX, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_SizeTolY:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_SizeTolY,updateVersion,ref _fieldSizeTolY, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_Open:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Open,updateVersion,ref _fieldOpen, (bool)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_Thickness:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Thickness,updateVersion,ref _fieldThickness, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_ThicknessTol:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_ThicknessTol,updateVersion,ref _fieldThicknessTol, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_Color:
					    // Color is read from ColorValue rather than NewValue and assigned
					    // directly, without SetVersionAndUpdate, so the packet version is not
					    // passed along for this property.
					    _fieldColor = packet.ColorValue;
					    break;
				    case PropertyId.FidShapeDiamond_OffsetX:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_OffsetX,updateVersion,ref _fieldOffsetX, (double)packet.NewValue);
					    break;
				    case PropertyId.FidShapeDiamond_OffsetY:
					    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_OffsetY,updateVersion,ref _fieldOffsetY, (double)packet.NewValue);
					    break;
				    default:
                        OnCustomProcessUpdateNotification(packet);
					    break;
				}
			}
		}

        #endregion

        #region Methods - Find

        
		/// <summary>
		/// The Int32 overloads widen the id to Int64 and forward it, so FindObject(42) behaves
		/// exactly like FindObject(42L).
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}
        /// <summary>
        /// Public wrapper around InternalFindObject that adds start, result and error logging; it
        /// does not change the result.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws; foundObject is then
				// still null, so a did-not-find line is logged just before the rethrown exception
				// leaves.
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeDiamond[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeDiamond[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// The deep variant wraps InternalFindObjectDeep with the same logging and the same finally
		/// behaviour on exceptions.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObjectDeep({0})", nOid, OID_Long);

			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeDiamond[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeDiamond[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}			
			}

				return foundObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is checked first, so a null argument fails with ArgumentNullException
			// before any logging or traversal.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				// The dictionary is filled in place by the internal method. nHierarchyLevel is
				// passed by value and raised there, not here.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Logs dictServerObjects.Count after the traversal, which includes any entries the
				// caller put in before the call.
				Logger.DoLog("FidShapeDiamond[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects this object and its sub-objects into the caller's list, and null lists are
		/// rejected up front.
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
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}
        /// <summary>
        /// Wrapper like FindObject, but InternalFindServerObject does not compare against this
        /// object's own id.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeDiamond[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeDiamond[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// The result starts as false, so if InternalIsReferencedInHierarchy throws, the finally
		/// block logs false before the exception propagates.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean pbIsReferenced = false;

			if (Logger.IsDebugEnabled) 
				Logger.DoLog("Starting FidShapeDiamond[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				pbIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("FidShapeDiamond[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, pbIsReferenced, OID_Long);
			}
	
			return pbIsReferenced;
		}

        #endregion

		#region Methods - Undo/Redo

		#region IUndo
		/// <summary>
		/// Reverts one property locally: only the first UndoProperty of the operation is read, its
		/// Id picks the field, and the stored value replaces the current one. Nothing is sent to
		/// the service, and no new rollback entry is recorded.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
        {
			UndoProperty undoProp = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)undoProp.Id;
			// orig holds the boxed value that RollbackManager recorded. The casts below unbox it,
			// so it must be exactly the field's type: bool, double or Color.
			object orig = undoProp.Value;

            switch (propId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_FeatureIsBright:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFeatureIsBright +"] Orig Value = [" + orig + "].", "Undo");
						object tmpFeatureIsBright = _fieldFeatureIsBright;
						_fieldFeatureIsBright = (System.Boolean)orig;
						orig = tmpFeatureIsBright;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Width:
					{
						// For example, after Width changed from 0.3 to 0.5, this logs value 0.5
						// and orig 0.3, and the field becomes 0.3 again.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldWidth +"] Orig Value = [" + orig + "].", "Undo");
						object tmpWidth = _fieldWidth;
						_fieldWidth = (System.Double)orig;
						orig = tmpWidth;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Length:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldLength +"] Orig Value = [" + orig + "].", "Undo");
						object tmpLength = _fieldLength;
						_fieldLength = (System.Double)orig;
						orig = tmpLength;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_SizeTolX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeTolX +"] Orig Value = [" + orig + "].", "Undo");
						object tmpSizeTolX = _fieldSizeTolX;
						_fieldSizeTolX = (System.Double)orig;
						orig = tmpSizeTolX;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_SizeTolY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeTolY +"] Orig Value = [" + orig + "].", "Undo");
						object tmpSizeTolY = _fieldSizeTolY;
						_fieldSizeTolY = (System.Double)orig;
						orig = tmpSizeTolY;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Open:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOpen +"] Orig Value = [" + orig + "].", "Undo");
						object tmpOpen = _fieldOpen;
						_fieldOpen = (System.Boolean)orig;
						orig = tmpOpen;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Thickness:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldThickness +"] Orig Value = [" + orig + "].", "Undo");
						object tmpThickness = _fieldThickness;
						_fieldThickness = (System.Double)orig;
						orig = tmpThickness;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_ThicknessTol:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldThicknessTol +"] Orig Value = [" + orig + "].", "Undo");
						object tmpThicknessTol = _fieldThicknessTol;
						_fieldThicknessTol = (System.Double)orig;
						orig = tmpThicknessTol;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_Color:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldColor +"] Orig Value = [" + orig + "].", "Undo");
						object tmpColor = _fieldColor;
						_fieldColor = (System.Drawing.Color)orig;
						orig = tmpColor;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_OffsetX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetX +"] Orig Value = [" + orig + "].", "Undo");
						object tmpOffsetX = _fieldOffsetX;
						_fieldOffsetX = (System.Double)orig;
						orig = tmpOffsetX;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeDiamond_OffsetY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetY +"] Orig Value = [" + orig + "].", "Undo");
						object tmpOffsetY = _fieldOffsetY;
						_fieldOffsetY = (System.Double)orig;
						orig = tmpOffsetY;
						break;
					}
				// Property ids that do not belong to this shape go to OnCustomUndo together with
				// the recorded value.
				default:
				{
                    orig = OnCustomUndo(propId, orig);
                    break;
				}
            }
        }
		#endregion IUndo

		#endregion

		#region Private (Internal) Find and GetChildObjects Methods

		#region Internal_FindObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Matches this object when nOid equals its own OID_Long; otherwise the search continues in
		/// OnInternalFindObject, whose result, possibly null, is returned.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion Internal_FindObject
		
		#region Internal_FindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Same self-match as InternalFindObject, followed by the deep hook for every other id.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				if(OID_Long == nOid) 
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion Internal_FindObjectDeep

		#region InternalFindServerObj
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// There is no self-match here: the server object id is looked up only through
		/// OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion InternalFindServerObj

		#region InternalGetChildServerObjects
		/// <summary>
		/// Raises the level by one before the hook, so a call with 2 hands 3 to
		/// OnInternalGetChildServerObjects. The caller's variable is unaffected, because the int is
		/// passed by value.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion InternalGetChildServerObjects

		#region InternalGetChildSubObjects
		/// <summary>
		/// Adds this object before asking the hook for the rest, so the list holds the shape ahead
		/// of anything the hook adds; the list is not checked for an existing entry.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// An OID equal to this object's own counts as referenced, and any other id is left to
		/// OnInternalIsReferencedInHierarchy.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if(OID_Long == nOid) 
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("FidShapeDiamond.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion InternalIsReferencedInHierarchy

		#endregion Find and GetChildObjects Methods
	}
}
