/*
 * Keeps a client-side copy of a placement offset (Y, X and angle) whose master lives on a remote
 * service, reached through a typed channel fetched per session. Constructors either ask the
 * service to create the object, optionally seeded with initial values, or wrap data and
 * notifications that arrive for a parent object. Both routes converge on LoadData, which resolves
 * temporary OIDs, fills the three cached fields and registers the object in the session's object
 * cache. Property setters send the new value to the service first, then record the old value for
 * rollback and update the cache. Update notifications and Undo write the cached fields directly
 * without a service call. Every service call runs under LockObject inside the same retry loop, and
 * three of the four internal lookups answer for this object's own OID before delegating to
 * base-class hooks.
 */
using System;


using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region PlacementOffset Class
	/// <summary>
	/// Defines an offset for individual component placements.
	/// </summary>
  [Serializable]
  public sealed class PlacementOffset : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		/// <summary>
		/// Cached copy of the service-side Y offset. It is written by LoadData, by the OffsetY
		/// setter after a successful service call, by update notifications and by Undo. The getter
		/// reads it without contacting the service.
		/// </summary>
		private double _fieldOffsetY;
		/// <summary>
		/// Cached X offset, kept in step with the service by the same four paths as the Y offset.
		/// </summary>
		private double _fieldOffsetX;
		/// <summary>
		/// Cached angle offset, kept in step with the service by the same four paths as the Y
		/// offset.
		/// </summary>
		private double _fieldAngle;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Creates the object on the service with optional initial values, using the session the
		/// base constructor supplies. A null argument leaves that member of the data object unset.
		/// For example, new PlacementOffset(1.5, null, null) sends OffsetY 1.5 and does not assign
		/// OffsetX or Angle.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset(dOffsetY,dOffsetX,dAngle)");

			// The creation runs inside a transaction scope that is committed only after the retry
			// loop ends. An exception rethrown from the loop leaves the using block without
			// reaching Commit.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The loop body never increments nRetry itself. The counter is passed by reference
				// to the helpers, so the loop ends either on success through break or when the
				// helpers raise the counter to MaxNumberOfRetryAttempts.
				int nRetry = 0;

				// LockObject serialises construction with LoadData and the setters, which take the
				// same lock. C# lock is reentrant, so LoadData can lock it again from inside this
				// block.
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked down and the session is not initializing,
							// no call is attempted. The helper gets the retry counter, and
							// continue restarts the loop, which rechecks the limit first.
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								continue;
							}

							// A fresh data object is built on each attempt, so a retry never
							// reuses one from an earlier failed attempt.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset dataValues = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset();
							if (dOffsetY.HasValue) dataValues.OffsetY = dOffsetY.Value;
							if (dOffsetX.HasValue) dataValues.OffsetX = dOffsetX.Value;
							if (dAngle.HasValue) dataValues.Angle = dAngle.Value;

							// The service returns the created object's data, and LoadData turns it
							// into this proxy's OID and cached fields.
							LoadData(GetChannel().CreateWithInitialData(dataValues));
							// A successful round trip marks the service alive again, so later
							// calls skip the liveness branch above.
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (CommunicationException e)
						{
							// Communication and socket failures go to the helper with the retry
							// counter, and the loop tries again. Any other exception is logged and
							// rethrown unchanged, ending construction.
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}

						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle): Got exception!", Logger.LogLevel.Error, (e));
							throw;
						}
					}
				}

				// Reached once the loop has ended and the lock is released, whether it ended
				// through break or through the retry limit.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Behaves like the session-less overload, but the explicit session goes to the base
		/// constructor. SessionInstance, the channel and the retry limit therefore all come from
		/// that session.
		/// </summary>
		public PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle, Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset(dOffsetY,dOffsetX,dAngle)");

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;

				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								continue;
							}

							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset dataValues = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset();
							if (dOffsetY.HasValue) dataValues.OffsetY = dOffsetY.Value;
							if (dOffsetX.HasValue) dataValues.OffsetX = dOffsetX.Value;
							if (dAngle.HasValue) dataValues.Angle = dAngle.Value;

							LoadData(GetChannel().CreateWithInitialData(dataValues));
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}

						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, (e));
							throw;
						}
					}
				}

				transaction.Commit();
			}
		}

		#region IDeserializationCallback implementation
		/// <summary>
		/// Runs after the whole object graph has been deserialized. It binds the object to the
		/// session used for deserialization, re-registers resource objects in the static non-server
		/// cache under their OID, and only then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Set the SessionInstance in the deserialized object
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Without a session there is no cache to register in. Non-resource objects are not put
			// back into the static cache.
			if ((_session != null) && (IsResourceObject))
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback implementation

		/// <summary>
		/// Asks the service to create an empty object with no initial values. Unlike the valued
		/// overloads it opens no transaction scope. It leaves through return because nothing
		/// follows the loop.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementOffset()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset()");

			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}

					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset(): Got exception!", Logger.LogLevel.Error, (e));
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Session-bound form of the empty constructor. The service creates the object, and
		/// LoadData fills OID and fields from the returned data.
		/// </summary>
		public PlacementOffset(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset()");

			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}

					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, (e));
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data that already came from the service as a sub-object of parent. The parent is
		/// set before LoadData runs, and the object is added to the parent's sub-object cache last,
		/// once its OID is set.
		/// </summary>
		internal PlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);

			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous wrapper, but passes false as the second SetParent argument and
		/// stores the association id. OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal PlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);

			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification without any service call. The type is set
		/// explicitly because LoadData never runs here, and an embedded update, if present, fills
		/// the fields before the object is marked loaded.
		/// </summary>
		internal PlacementOffset(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacementOffset);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an association sub-object with no data. The fields keep their zero defaults
		/// until a notification, Reload or load fills them, yet IsLoaded is already true.
		/// </summary>
		internal PlacementOffset(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacementOffset);

			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		#region Data Loading/Loading Attributes
		/// <summary>
		/// Type-checked entry used by base-class code. Data of any other contract type is ignored,
		/// and the cached fields stay as they were.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset dataSpecific = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset;
      if (dataSpecific != null)
      {
        this.LoadData(dataSpecific);
      }
    }

		/// <summary>
		/// Load routine shared by the constructors, LoadDataFromBase and Reload. The order below
		/// matters because the cache calls key on the OID set first.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten by a later load,
				// while non-resource objects reload every time. IsLoaded is cleared for the rest
				// of the load, so the object reads as not loaded until the final line.
				if (IsLoaded && IsResourceObject) return;
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PlacementOffset with OID: {0}", data.OID_Long);

				IsLoaded = false;

				#region Fix OID for newly created objects
        // Negative OIDs are temporary ids of newly created objects, and a mapped one rewrites the
        // passed data object itself. For example, OID -5 with MapOids[-5] = 1200 becomes 1200
        // before SetOid, while -5 without an entry, or any non-negative OID, is kept as it is.
        if (data.OID_Long < 0)
        {
          if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
          {
            data.OID_Long = SessionInstance.MapOids[data.OID_Long];
          }
        }
        #endregion Fix OID for newly created objects

        // The OID must be set before the cache calls below, which register the object under
        // OID_Long.
        SetOid(data.OID_Long);

				base.LoadData(data);

				// If the client receives a notification, it will create a new subobject. The subobject will create some children,
				// which will place the _OID in the 'NonServerObjectCache'. Now, if the subobject is not placed in the 'StaticNonServerObjectCache',
				// it will remain in the 'NonServerObjectCache' when the 'CreateSubObject' procedure completes. In order to placed the
				// object in the 'StaticNonServerObjectCache', it must first be moved to the 'NonServerObjectCache' before we
				// have the opportunity to place it in the 'StaticNonServerObjectCache'.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Values are taken from data as sent; nothing here checks them against the
				// RangeValue limits declared on the properties.
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetX = data.OffsetX;
				_fieldAngle = data.Angle;


				if (IsResourceObject)
				{
					// This object is part of the resource and must be cached in order
					// to be accessible from the EditPointManager
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				

				// UpdateObjectType and OnLoadDataComplete run while IsLoaded is still false, so
				// any code they reach sees the object as still loading.
				UpdateObjectType(ObjectType.PlacementOffset);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches current data from the service by OID, parent id and server object id, and passes
		/// it through LoadData. For a resource object that is already loaded, LoadData returns
		/// early, so the fetched values are not applied to the fields.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset.Reload()");

			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}

					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.Reload(): Got exception!", Logger.LogLevel.Error, (e));
						throw;
					}
				}
			}
		}
		#endregion Data Loading/Loading Attributes

		#region Properties

    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Addional Y offset to the position of the component placement.")]
    [DefaultValue(0)]
    [RangeValue(-9999.999, 9999.999)]
    public double OffsetY
    {
    get
      {
        return _fieldOffsetY;
      }

      set
      {
        // double.Equals skips the service round trip, the transaction and the rollback entry when
        // the value is unchanged. Unlike ==, it treats NaN as equal to NaN, so assigning NaN a
        // second time sends nothing.
        if (_fieldOffsetY.Equals(value)) return;

        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  continue;
                }

                // The service is updated first. If this call throws, neither the rollback entry
                // nor the cached field below is touched, so the proxy keeps its old value.
                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                // The old value is recorded before the field is overwritten. For example, changing
                // 1.0 to 2.5 records 1.0 under PlacementOffset_OffsetY, which is what a rollback
                // restores.
                RollbackManager.Set(_fieldOffsetY, PropertyId.PlacementOffset_OffsetY, this);

                _fieldOffsetY = value;

                SessionInstance.IsServiceAlive = true;

                break;
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }

              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }
              catch (System.Exception e)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset:double OffsetY: Got exception!", Logger.LogLevel.Error, (e));
                throw;
              }
            }
          }

          // Each property change commits its own transaction scope after the loop. An exception
          // rethrown from the loop skips this call.
          transaction.Commit();
        }
      }
    }



    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Addional X offset to the position of the component placement.")]
    [DefaultValue(0)]
    [RangeValue(-9999.999, 9999.999)]
    public double OffsetX
    {
    get
      {
        return _fieldOffsetX;
      }

      set
      {
        // Same equality shortcut as OffsetY: no service call, transaction or rollback entry when
        // the value does not change.
        if (_fieldOffsetX.Equals(value)) return;

        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  continue;
                }

                // Service first, then rollback record, then cache. A failed call leaves
                // _fieldOffsetX and the rollback log as they were.
                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                // Records the X value being replaced under its own property id, so Undo can tell
                // it apart from Y and angle changes.
                RollbackManager.Set(_fieldOffsetX, PropertyId.PlacementOffset_OffsetX, this);

                _fieldOffsetX = value;

                SessionInstance.IsServiceAlive = true;

                break;
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }

              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }
              catch (System.Exception e)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset:double OffsetX: Got exception!", Logger.LogLevel.Error, (e));
                throw;
              }
            }
          }

          transaction.Commit();
        }
      }
    }



    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Addional angle offset to the position of the component placement.")]
    [DefaultValue(0)]
    [RangeValue(-6.28318530717959, 6.28318530717959)]
    public double Angle
    {
    get
      {
        return _fieldAngle;
      }

      set
      {
        // Same equality shortcut as the offsets; an unchanged angle produces no traffic.
        if (_fieldAngle.Equals(value)) return;

        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  continue;
                }

                // The angle goes to the service before anything local changes, so a thrown call
                // leaves the cached angle and the rollback log untouched.
                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                // Records the angle being replaced, before _fieldAngle is overwritten on the next
                // line.
                RollbackManager.Set(_fieldAngle, PropertyId.PlacementOffset_Angle, this);

                _fieldAngle = value;

                SessionInstance.IsServiceAlive = true;

                break;
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }

              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
              }
              catch (System.Exception e)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset:double Angle: Got exception!", Logger.LogLevel.Error, (e));
                throw;
              }
            }
          }

          transaction.Commit();
        }
      }
    }


		#endregion Properties

		#region Methods
		/// <summary>
		/// Tells the service that this object's association changed, passing the stored association
		/// id as an int. The call uses the shared retry loop but no transaction scope, and nothing
		/// is cached from it.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset.OnUpdatedAssociation()");

			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}

					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, (e));
						throw;
					}
				}
			}
		}
		#endregion Methods

		#region IProxy Interface Implementation
		/// <summary>
		/// Resolves the typed channel for this session by interface name. Each call fetches it anew
		/// instead of storing it in a field, so every attempt in the retry loops uses whatever
		/// channel the session manager holds at that moment.
		/// </summary>
		private IPlacementOffset GetChannel()
		{
			return (IPlacementOffset)SessionManager.GetChannel<IPlacementOffset>("IPlacementOffset", SessionInstance);
		}

		/// <summary>
		/// Hands the same channel to callers that only know the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion IProxy Interface Impementation

		#region Notification Processing

		/// <summary>
		/// No association-specific cases are defined here. Every create notification, whatever its
		/// AID, goes to the custom hook.
		/// </summary>
		override internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			switch (aid)
			{

				default:
          OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// The return value comes solely from the custom hook; this type handles no sub-object
		/// deletions itself.
		/// </summary>
		override internal Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			Boolean bExecuteDeleteFurther = false;

			bExecuteDeleteFurther = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

			return bExecuteDeleteFurther;
		}

		/// <summary>
		/// Packets are applied in order, each through SetVersionAndUpdate with its own version.
		/// NewValue must hold a boxed double for the three known properties because the cast
		/// unboxes it. Unknown property ids go to the custom hook.
		/// </summary>
		override internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;

				switch ((PropertyId)(updatePacket.PropertyId_Int))
				{
					case PropertyId.PlacementOffset_OffsetY:
						SetVersionAndUpdate(PropertyId.PlacementOffset_OffsetY, nVersion, ref _fieldOffsetY, (double)updatePacket.NewValue);
						break;


					case PropertyId.PlacementOffset_OffsetX:
						SetVersionAndUpdate(PropertyId.PlacementOffset_OffsetX, nVersion, ref _fieldOffsetX, (double)updatePacket.NewValue);
						break;


					case PropertyId.PlacementOffset_Angle:
						SetVersionAndUpdate(PropertyId.PlacementOffset_Angle, nVersion, ref _fieldAngle, (double)updatePacket.NewValue);
						break;

					default:
            OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion Notification Processing

		#region FindObject - FindObjectDeep - InternalFindObject - InternalFindObjectDeep
		/// <summary>
		/// Widens the int OID to long and forwards, so both overloads return the same object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block runs even when the search
		/// throws; retObject is then still null, so the not-found message is written before the
		/// exception propagates.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject retObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				retObject = (IObject)InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.FindObject(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			finally
			{
				if (retObject != null) Logger.DoLog("PlacementOffset[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
				else Logger.DoLog("PlacementOffset[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return retObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper as FindObject, around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject retObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset[{1}]:FindObjectDeep({0})", nOid, OID_Long);

			try
			{
				retObject = (IObject)InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			finally
			{
				if (retObject != null) Logger.DoLog("PlacementOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
				else Logger.DoLog("PlacementOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}

			return retObject;
		}

		/// <summary>
		/// The null check comes before logging and the try block because the finally block reads
		/// dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			finally
			{
				Logger.DoLog("PlacementOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Fills childObjects with this object and its sub-objects through
		/// InternalGetChildSubObjects. A null list is rejected before any work is done.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject; the finally block reports the outcome
		/// just like FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				retObject = (IObject)InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			finally
			{
				if (retObject != null) Logger.DoLog("PlacementOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
				else Logger.DoLog("PlacementOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return retObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// The finally block logs retValue, which is still false when the search threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retValue = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				retValue = (bool)InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			finally
			{
				Logger.DoLog("PlacementOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
			}

			return retValue;
		}
		#endregion FindObject - FindObjectDeep - InternalFindObject - InternalFindObjectDeep

		#region Undo
		/// <summary>
		/// Restores a single property from the undo operation without calling the service. For the
		/// three offset properties the stored value must be a boxed double, since the cast unboxes
		/// it. For example, with OffsetX at 2.5 and a stored value of 1.0, _fieldOffsetX becomes
		/// 1.0 directly.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read.
			UndoProperty foundProperty = operation[0];
			PropertyId foundPropertyId = foundProperty.Id;
			Object foundValue = foundProperty.Value;

			switch (foundPropertyId)
			{
				case PropertyId.PlacementOffset_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + foundPropertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (foundValue != null ? foundValue.ToString() : null) + "].", "Undo");
					Object previousOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)foundValue;
					foundValue = previousOffsetY;
					break;


				case PropertyId.PlacementOffset_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + foundPropertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (foundValue != null ? foundValue.ToString() : null) + "].", "Undo");
					Object previousOffsetX = _fieldOffsetX;
					_fieldOffsetX = (double)foundValue;
					foundValue = previousOffsetX;
					break;


				case PropertyId.PlacementOffset_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + foundPropertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (foundValue != null ? foundValue.ToString() : null) + "].", "Undo");
					Object previousAngle = _fieldAngle;
					_fieldAngle = (double)foundValue;
					foundValue = previousAngle;
					break;

				default:
          // Property ids not declared by this type go to the custom undo hook.
          foundValue = OnCustomUndo(foundPropertyId, foundValue);
					break;
			}
		}
		#endregion Undo

		#region Internal FindObject - FindObjectDeep - InternalFindObject - InternalFindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// A match on this object's own OID returns this without consulting the hook. Any other OID
		/// is resolved by OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject retObject = null;
			try
			{
				if (OID_Long == nOid)
				{
					retObject = this;
				}
				else
				{
					retObject = (IObject)OnInternalFindObject(nOid);
				}

			}
			catch (System.Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			return retObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same rule as InternalFindObject: this object's own OID short-circuits, and everything
		/// else goes to the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			IObject retObject = null;
			try
			{
				if (OID_Long == nOid)
				{
					retObject = this;
				}
				else
				{
					retObject = (IObject)OnInternalFindObjectDeep(nOid);
				}

			}
			catch (System.Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			return retObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the OID lookups, this one never compares against this object itself; the whole
		/// search is left to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			IObject retObject = null;
			try
			{
				retObject = (IObject)OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
			return retObject;
		}

		/// <summary>
		/// nHierarchyLevel is a value parameter, so the increment changes only what the hook
		/// receives. A call with level 0 passes 1 to the hook, and the caller's variable stays 0.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
		}

		/// <summary>
		/// This object is added before its children, so the list grows in pre-order with this
		/// object ahead of anything the hook adds. Nothing here checks for duplicates already in
		/// the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add((IObject)this);
        OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as the OID is this object's own. Otherwise the answer comes from
		/// OnInternalIsReferencedInHierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			bool retValue = false;
			try
			{
				if (OID_Long == nOid)
				{
					retValue = true;
				}
				else
				{
					retValue = OnInternalIsReferencedInHierarchy(nOid);
				}

			}
			catch (System.Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, (e));
				throw;
			}

			return retValue;
		}
		#endregion Internal FindObject - FindObjectDeep - InternalFindObject - InternalFindObjectDeep

	}
	#endregion PlacementOffset Class
}
