using System;
using System.IO;
using System.ServiceModel;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Proxies;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This class represents a lead centering pin within the component library.
	/// </summary>
	[Serializable]
	public sealed class LeadCenteringPin : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Fields

		/// <summary>
		/// Until LoadData or an update packet sets it, this holds Color.Empty, the default for the
		/// struct.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties. They remain in
		/// effect only for objects built without LoadData.
		/// </summary>
		private double _fieldLength = 2d;
		private double _fieldWidth = 0.5;
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.05;

		#endregion

		#region Constructors

        /// <summary>
		/// This creates an instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="dLength">Initial value of the Length property. If not set the default data value will be used.</param>
		/// <param name="dWidth">Initial value of the Width property. If not set the default data value will be used.</param>
		/// <param name="dSizeTolX">Initial value of the SizeTolX property. If not set the default data value will be used.</param>
		/// <param name="dSizeTolY">Initial value of the SizeTolY property. If not set the default data value will be used.</param>
		/// <param name="objColor">Initial value of the Color property. If not set the default data value will be used.</param>
		/// <remarks>
		/// Classes that derive from ObjectBase must always have a constructor with this signature
		/// since it is used during de-serialization.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCenteringPin(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadCenteringPin (double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, Color? objColor)
        {
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LeadCenteringPin(dLength,dWidth,dSizeTolX,dSizeTolY,objColor)");
            }

			using (TransactionScope trans = new TransactionScope(this.SessionInstance))
			{
				//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
				//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
				int nAttempts = 0;
				// The loop has no exit other than break, a rethrow, or nAttempts reaching
				// MaxNumberOfRetryAttempts. nAttempts only moves through the two helper calls that
				// take it by ref, so a successful call never uses up an attempt.
				while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
						//the session will try to ressurrect it by setting IsServiceAlive to false.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// ForceCheckAlive may advance nAttempts. The continue then re-tests
							// the loop bound before the next try, so repeated dead checks are
							// capped by the same limit.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							continue;
						}

                        // Each attempt builds a fresh data object. A parameter left null is not
                        // assigned, so that property keeps whatever value the new data contract
                        // object starts with.
                        Contracts.Data.Business.Objects.LeadCenteringPin dataValues = new Contracts.Data.Business.Objects.LeadCenteringPin();
                        if (dLength.HasValue)
                        {
                            dataValues.Length = dLength.Value;
                        }
                        if (dWidth.HasValue)
                        {
                            dataValues.Width = dWidth.Value;
                        }
                        if (dSizeTolX.HasValue)
                        {
                            dataValues.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue)
                        {
                            dataValues.SizeTolY = dSizeTolY.Value;
                        }
                        if (objColor.HasValue)
                        {
                            dataValues.Color = objColor.Value;
                        }
                        // The service's copy is loaded inside the transaction and the loop. A
                        // reconnect that fails after this point repeats the whole creation from a
                        // new data object.
                        LoadData(this.GetChannel().CreateWithInitialData(dataValues));
						// Marking the service alive after a success lets later calls in this
						// session skip the ForceCheckAlive branch.
						SessionInstance.IsServiceAlive = true;
						break;
					}
						#region Catch Logic

					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						// Any failure other than a communication or socket error ends the retry
						// loop at once. Because it is rethrown inside the using block,
						// trans.Commit is skipped.
						Logger.DoLog("LeadCenteringPin(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}

						#endregion

				}

				// The commit only happens once the loop has ended, whether it ended by a break or
				// by running out of attempts.
				trans.Commit();
			}
		} // End of constructor.

        /// <summary>
		/// This creates an instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="session">The Session that this object is associated with.</param>
		/// <param name="dLength">Initial value of the Length property. If not set the default data value will be used.</param>
		/// <param name="dWidth">Initial value of the Width property. If not set the default data value will be used.</param>
		/// <param name="dSizeTolX">Initial value of the SizeTolX property. If not set the default data value will be used.</param>
		/// <param name="dSizeTolY">Initial value of the SizeTolY property. If not set the default data value will be used.</param>
		/// <param name="objColor">Initial value of the Color property. If not set the default data value will be used.</param>
		/// <remarks>
		/// Classes that derive from ObjectBase must always have a constructor with this signature
		/// since it is used during de-serialization.
		/// </remarks>
        public LeadCenteringPin (double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, Color? objColor, Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LeadCenteringPin(dLength,dWidth,dSizeTolX,dSizeTolY,objColor)");
            }

			using (TransactionScope trans = new TransactionScope(this.SessionInstance))
			{
				//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
				//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
				int nAttempts = 0;
				while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
						//the session will try to ressurrect it by setting IsServiceAlive to false.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							continue;
						}

                        Contracts.Data.Business.Objects.LeadCenteringPin dataValues = new Contracts.Data.Business.Objects.LeadCenteringPin();
                        if (dLength.HasValue)
                        {
                            dataValues.Length = dLength.Value;
                        }
                        if (dWidth.HasValue)
                        {
                            dataValues.Width = dWidth.Value;
                        }
                        if (dSizeTolX.HasValue)
                        {
                            dataValues.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue)
                        {
                            dataValues.SizeTolY = dSizeTolY.Value;
                        }
                        if (objColor.HasValue)
                        {
                            dataValues.Color = objColor.Value;
                        }
                        LoadData(this.GetChannel().CreateWithInitialData(dataValues));
						SessionInstance.IsServiceAlive = true;
						break;
					}
						#region Catch Logic

					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LeadCenteringPin(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}

						#endregion

				}

				trans.Commit();
			}
		} // End of constructor.

		/// <summary>
		/// Called after object has been de-serialized after crossing a remoting connection.
		/// </summary>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//This needs to get called in order to set the session instance to the one that is initializing.
			//Methods such as Save() that don't go through the SessionInstance property and instead go through the SessionInstanceRead property
			//can get called during de-serialization (implicitly by OIBConveyor) before a full session has been established. The session that initially
			//created this object will be left on the object and a transaction could be created using plus the transaction code calls a method on the
			//Proxy that fails because it's not initializing.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Re-establish the associations with the other ObjectBases during de-serialization
			if (_session != null && this.IsResourceObject) { this._session.ObjectCache.AddStaticNonServer(this.OID, this); }
			// Need to re-establish the parent/child relationships with the other objects
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Public methods

        /// <summary>
		/// This creates an instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <remarks>
		/// Classes that derive from ObjectBase must always have a constructor with this signature
		/// since it is used during de-serialization.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCenteringPin(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadCenteringPin()
        {
            
            #region Constructor logic
            
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LeadCenteringPin()");
            }

			//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
			//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
					//the session will try to ressurrect it by setting IsServiceAlive to false.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					// Unlike the constructors that take initial data, this creation call is not
					// wrapped in a TransactionScope.
					LoadData(this.GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					break;
				}
					#region Catch Logic

				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LeadCenteringPin(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}

					#endregion

			}
            #endregion

        } // End of "Create" constructor.
        
        /// <summary>
		/// This creates an instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="session">The Session that this object is associated with.</param>
		/// <remarks>
		/// Classes that derive from ObjectBase must always have a constructor with this signature
		/// since it is used during de-serialization.
		/// </remarks>
        public LeadCenteringPin (Architecture.Objects.Session session) : base(session)
        {
            
            #region Constructor logic
            
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LeadCenteringPin()");
            }

			//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
			//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
					//the session will try to ressurrect it by setting IsServiceAlive to false.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					LoadData(this.GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					break;
				}
					#region Catch Logic

				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LeadCenteringPin(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}

					#endregion

			}
            #endregion

        } // End of "Create" constructor.

		/// <summary>
		/// Initializes a new instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="data">The initial data for this object.</param>
		/// <param name="parent">The association parent for this object. This parent
		/// will also be the starting object of the baseline hierarchy for this instance.</param>
		/// <param name="session">The session.</param>
		internal LeadCenteringPin(Contracts.Data.Business.Objects.LeadCenteringPin data, IObject parent, Architecture.Objects.Session session)
			: base(session)
		{
			// The parent is set before LoadData so that the base data load and the cache
			// registrations see the hierarchy. The cache entry under the parent is added last,
			// once the fields are filled.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="data">The initial data for this object.</param>
		/// <param name="parent">The association parent for this object. This parent
		/// will only become the parent of this object if this object does not already have
		/// a baseline. If it does have a baseline, then the baseline hierarchy will be set
		/// to that of the hierarchy of the existing baseline and the parent will be set
		/// as the association parent.</param>
		/// <param name="aid">The AssociationId to set the property to.</param>
		/// <param name="session">The session.</param>
		internal LeadCenteringPin(Contracts.Data.Business.Objects.LeadCenteringPin data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is assigned after LoadData, so the value passed in here is the one that remains
			// after the data has been loaded.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="notificationCreate">The notification create.</param>
		/// <param name="session">The session.</param>
		internal LeadCenteringPin(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Passing false does not force this parent to become the baseline start; see the
			// parameter notes on the data constructor with an AssociationId. No LoadData happens
			// here, so any property not carried in the update packets keeps its field initializer.
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.LeadCenteringPin);
			// A create notification may arrive without an update. In that case the object is still
			// marked loaded, using its default field values.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LeadCenteringPin" /> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="aid">The aid.</param>
		/// <param name="session">The session.</param>
		internal LeadCenteringPin(IObject parent, AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			// Nothing is fetched from the service here. The object is marked loaded with the field
			// initializer values and Color.Empty until an update or Reload arrives.
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.LeadCenteringPin);
			this._aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Loads the data for this object from the copy found in ObjectCache.
		/// Usually this method exists to handle the situation where a new object is
		/// created using one of the constructors, and it responds back with this
		/// newly created object. Since the response object is different from the copy
		/// in cache, we need to copy down the data from the "new" object found in ObjectCache.
		/// </summary>
		/// <param name="data">the data of ObjectBase to load into ObjectBase</param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            // Data of any other runtime type is ignored without error, and this object keeps its
            // current values.
            Contracts.Data.Business.Objects.LeadCenteringPin dataDown = data as Contracts.Data.Business.Objects.LeadCenteringPin;
            if (dataDown != null)
			{
				LoadData(dataDown);
			}
		} // End of method

		/// <summary>
		/// This method will load all the data from the input data object.
		/// The values of the properties will be set to the ones from the input data object.
		/// </summary>
		/// <param name="data">The data used to load into the object.</param>
		internal void LoadData(Contracts.Data.Business.Objects.LeadCenteringPin data)
		{
			lock (LockObject)
			{
                // A resource object that is already loaded returns here before anything is
                // touched. For such an object, Reload and LoadDataFromBase fetch or receive data
                // but leave its fields as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;	// Object is already loaded so don't run this method again. Just return.
                }
				Logger.DoLog("Loading LeadCenteringPin with OID: {0}", data.OID);
				// IsLoaded stays false while fields are half-copied. It only becomes true after
				// OnLoadDataComplete, so if any step below throws, the object is left marked as
				// not loaded.
				IsLoaded = false;

				#region Handle possible object inserts

				// A negative OID is a temporary id. It is swapped for the real id from MapOids
				// before SetOid and the cache registrations, so every cache entry is keyed by the
				// final id. A negative id that is not in the map is kept unchanged. This also
				// rewrites the OID on the caller's data object.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID) )
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				#endregion Handle possible object inserts

				SetOid(data.OID);
				base.LoadData(data);
				// This registration happens after SetOid, so the key is the mapped OID, not the
				// temporary negative one.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;
                // Only resource objects go into the static cache. This is the same condition that
                // makes later LoadData calls return early once the object is loaded.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }				
			this.UpdateObjectType(ObjectType.LeadCenteringPin);
				
				// OnLoadDataComplete sees all five fields already set, while IsLoaded is still
				// false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the data of this object from the service.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin.Reload()");
			}

			//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
			//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
					//the session will try to ressurrect it by setting IsServiceAlive to false.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					// The reply is passed through LoadData. For a loaded resource object, that
					// means the returned values are discarded by the early return there.
					Contracts.Data.Business.Objects.LeadCenteringPin data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
					#region Catch Logic

				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LeadCenteringPin.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}

					#endregion
			}
		}

		#region Public Properties
		#region Property - Length

		/// <summary>
		/// Overall length of a lead in mm's.
		/// </summary>
		/// <value>The db column FIELD_LENGTH.</value>
		[Documentation("Overall length of a lead in mm's.")]
		[RangeValue(0, 300)]
		[DefaultValue(2)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Length
		{
			get { return this._fieldLength; }

			set
			{
				// double.Equals is used rather than ==. An unchanged value, including NaN set over
				// NaN, returns here with no transaction, no service call and no rollback entry.
				if( this._fieldLength.Equals(value) ) { return; }

				using (TransactionScope trans = new TransactionScope(this.SessionInstance))
				{
					//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
					//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
							//the session will try to ressurrect it by setting IsServiceAlive to false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							this.GetChannel().set_Length(this.OID, this.ParentId, this.ServerObjectId, value);

							// The service call above runs first, and only after it returns are the
							// old value logged for rollback and the field changed. If the call
							// throws, neither the rollback log nor the field has moved, so a retry
							// starts again from the same state.
							RollbackManager.Set(this._fieldLength, ProxyArch.Types.PropertyId.LeadCenteringPin_Length, this);
							this._fieldLength = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
							#region Catch Logic

						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LeadCenteringPin:double Length: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

							#endregion

					}

					// As in creation, the commit follows the loop. An exception thrown from inside
					// the loop leaves the scope without a commit.
					trans.Commit();
				}
			}
		}
		#endregion Length
		#region Property - Width

		/// <summary>
		/// Overall width of a lead in mm's.
		/// </summary>
		/// <value>The db column FIELD_WIDTH.</value>
		[Documentation("Overall width of a lead in mm's.")]
		[RangeValue(0, 300)]
		[DefaultValue(0.5)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Width
		{
			get { return this._fieldWidth; }

			set
			{
				if( this._fieldWidth.Equals(value) ) { return; }

				using (TransactionScope trans = new TransactionScope(this.SessionInstance))
				{
					//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
					//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
							//the session will try to ressurrect it by setting IsServiceAlive to false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							this.GetChannel().set_Width(this.OID, this.ParentId, this.ServerObjectId, value);

							RollbackManager.Set(this._fieldWidth, ProxyArch.Types.PropertyId.LeadCenteringPin_Width, this);
							this._fieldWidth = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
							#region Catch Logic

						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LeadCenteringPin:double Width: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

							#endregion

					}

					trans.Commit();
				}
			}
		}
		#endregion Width
		#region Property - SizeTolX

		/// <summary>
		/// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		/// <value>The db column FIELD_SIZETOLX.</value>
		[Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[RangeValue(0, 100)]
		[DefaultValue(0.2)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolX
		{
			get { return this._fieldSizeTolX; }

			set
			{
				if( this._fieldSizeTolX.Equals(value) ) { return; }

				using (TransactionScope trans = new TransactionScope(this.SessionInstance))
				{
					//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
					//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
							//the session will try to ressurrect it by setting IsServiceAlive to false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							this.GetChannel().set_SizeTolX(this.OID, this.ParentId, this.ServerObjectId, value);

							RollbackManager.Set(this._fieldSizeTolX, ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolX, this);
							this._fieldSizeTolX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
							#region Catch Logic

						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LeadCenteringPin:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

							#endregion

					}

					trans.Commit();
				}
			}
		}
		#endregion SizeTolX
		#region Property - SizeTolY

		/// <summary>
		/// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		/// <value>The db column FIELD_SIZETOLY.</value>
		[Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[RangeValue(0, 100)]
		[DefaultValue(0.05)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolY
		{
			get { return this._fieldSizeTolY; }

			set
			{
				if( this._fieldSizeTolY.Equals(value) ) { return; }

				using (TransactionScope trans = new TransactionScope(this.SessionInstance))
				{
					//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
					//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
							//the session will try to ressurrect it by setting IsServiceAlive to false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							this.GetChannel().set_SizeTolY(this.OID, this.ParentId, this.ServerObjectId, value);

							RollbackManager.Set(this._fieldSizeTolY, ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolY, this);
							this._fieldSizeTolY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
							#region Catch Logic

						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LeadCenteringPin:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

							#endregion

					}

					trans.Commit();
				}
			}
		}
		#endregion SizeTolY
		#region Property - Color

		/// <summary>
		/// Color of the lead.
		/// </summary>
		/// <value>The db column FIELD_COLOR.</value>
		[Documentation("Color of the lead.")]
		[DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			get { return this._fieldColor; }

			set
			{
				// Color.Equals compares the name and the known-colour state as well as the ARGB
				// value. A named colour and an unnamed colour with the same ARGB therefore count
				// as different, and that case goes to the service.
				if( this._fieldColor.Equals(value) ) { return; }

				using (TransactionScope trans = new TransactionScope(this.SessionInstance))
				{
					//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
					//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
							//the session will try to ressurrect it by setting IsServiceAlive to false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							this.GetChannel().set_Color(this.OID, this.ParentId, this.ServerObjectId, value);

							RollbackManager.Set(this._fieldColor, ProxyArch.Types.PropertyId.LeadCenteringPin_Color, this);
							this._fieldColor = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
							#region Catch Logic

						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LeadCenteringPin:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

							#endregion

					}

					trans.Commit();
				}
			}
		}
		#endregion Color
		#endregion

		/// <summary>
		/// Before relationships can be updated, the objects must be create on the service. This method
		/// should set the Association on the service.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin.OnUpdatedAssociation()");
			}

			//Try executing the method for a number of total attempts as long as the total attempts exceeds the number of attempts because of successful reconnect.
			//Reconnections occur when the service has gone down and come back up. Picking up the new connection may require multiple attempts.
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					//IsServiceAlive indicates if this Proxy established a successful connection to the service. If the service is down then
					//the session will try to ressurrect it by setting IsServiceAlive to false.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					// The AssociationId is sent as its int value. This runs without a
					// TransactionScope of its own.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
					#region Catch Logic

				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LeadCenteringPin.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}

					#endregion
			}
		}

		private Contracts.Service.Business.Objects.ILeadCenteringPin GetChannel()
		{
			// The channel is fetched from SessionManager on every call rather than kept in a
			// field, so each retry after a reconnect asks the session manager again.
			return SessionManager.GetChannel<ILeadCenteringPin>("ILeadCenteringPin", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Finds the object identified by the nOid.
		/// </summary>
		/// <param name="nOid">The OID of the object you are wanting to find.</param>
		/// <returns>returns IObject reference to the object found, or null.</returns>
		public override IObject FindObject(int nOid)
		{
			IObject objReturn = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				objReturn = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws. In that case
				// objReturn is still null and a "did not find" line is logged before the exception
				// propagates.
				if (objReturn != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return objReturn;
		}

		/// <summary>
		/// Finds the object identified by the nOid, searching deep in the hierarchy.
		/// </summary>
		/// <param name="nOid">The OID of the object you are wanting to find.</param>
		/// <returns>returns IObject reference to the object found, or null.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject objReturn = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				objReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return objReturn;
		}

		/// <summary>
		/// Collects the associated serverobjects up the hierarchy.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only loaded objects are included.</param>
		/// <param name="nHierarchyLevel">The maximum number of levels this method will search.</param>
		/// <param name="dictServerObjects">The dict server objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This check has to come before the try block, because the finally block reads
			// dictServerObjects.Count and would throw on null.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// This runs on failure too, so the count logged is however many entries were added
				// before the exception.
				Logger.DoLog("LeadCenteringPin[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects all the child objects and returns them in the collection parameter.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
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
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds the server object identified by the nServerObjectId.
		/// </summary>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>returns IObject reference to the object found, or null.</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objReturn = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				objReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return objReturn;
		}

		/// <summary>
		/// Determines whether the object nOid is somewhere within the hierarchy of this object.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>Returns true if the nOid is somewhere in the hierarchy, false otherwise.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReturn = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCenteringPin[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadCenteringPin[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
			}

			return bReturn;
		}

		#endregion

		#region Internal methods

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
                        // The AID is read from the create notification before the custom handler
                        // is called.
                        AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Whether a deleted sub-object applies to this pin is decided entirely by the custom
			// handler; its result is returned unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// This method will be called by the ObjectBase class when an update notification
		/// is needed to be processed. It is the responsibility of the derived class to process
		/// the notification and updates its cached information.
		/// </summary>
		/// <param name="notificationUpdate">The notification update object that contains the update packets.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
		foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nNewVersion = packet.Version;

				switch ((ProxyArch.Types.PropertyId)packet.PropertyId_Int)
				{
				case ProxyArch.Types.PropertyId.LeadCenteringPin_Length:
					// The cast unboxes NewValue, so it only succeeds when the packet holds a boxed
					// double; a boxed int such as 2 rather than 2.0 throws InvalidCastException.
					// SetVersionAndUpdate takes the field by ref, so it decides whether the
					// packet's version is applied.
					SetVersionAndUpdate(ProxyArch.Types.PropertyId.LeadCenteringPin_Length, nNewVersion, ref _fieldLength, (double)packet.NewValue);
					break;

				case ProxyArch.Types.PropertyId.LeadCenteringPin_Width:
					SetVersionAndUpdate(ProxyArch.Types.PropertyId.LeadCenteringPin_Width, nNewVersion, ref _fieldWidth, (double)packet.NewValue);
					break;

				case ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolX:
					SetVersionAndUpdate(ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolX, nNewVersion, ref _fieldSizeTolX, (double)packet.NewValue);
					break;

				case ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolY:
					SetVersionAndUpdate(ProxyArch.Types.PropertyId.LeadCenteringPin_SizeTolY, nNewVersion, ref _fieldSizeTolY, (double)packet.NewValue);
					break;

				case ProxyArch.Types.PropertyId.LeadCenteringPin_Color:
					// Color comes from the packet's own ColorValue field rather than NewValue, and
					// it is written straight to the field without going through
					// SetVersionAndUpdate.
					_fieldColor = packet.ColorValue;
					break;
				default:
                        // Property ids this class does not declare are passed to the custom
                        // handler one packet at a time, in packet order.
                        OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		/// <summary>
		/// Finds the object, identified by the nOid, internally.
		/// </summary>
		/// <param name="nOid">The OID of the object you are wanting to find.</param>
		/// <returns>returns IObject reference to the object found.</returns>
		/// <remarks>
		/// This method will check to see if the caller is asking for itself, and if so returns 'this'.
		/// If not, this method will normally check its children to see if the object is one of its children.
		/// Therefore, this method should only be called by the parent of this object.
		/// If the object is not found, the result will be null.
		///
		/// The user should <b>not</b> call this method directly. This can only be called by objects
		/// that want to forcibly do a FindObject only on the local session. That is, a FindObject
		/// that never goes out to the network layer of ProxyArch. Therefore, without thorough
		/// knowledge of the internal workings of ProxyArch, do <b>not</b> call this method.
		///
		/// For example, one could write a new implementation of CreateWithInitialData that does the following:
		///
		/// * Determines if there are ServerObject association properties in the data to be set.
		/// * If there are, attempt to find the parent using the FindObject (which will get to the branch resource object)
		/// * Call the local data object class method CreateWithInitialData with the local parent object
		/// </remarks>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindObject/InternalFindObjectClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindObject/InternalFindObjectMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// When the searched OID is this object's own, the custom child search is never
				// called.
				if (OID == nOid)
				{
					return this;
				}

				IObject objReturn = null;

                objReturn = OnInternalFindObject(nOid);
				return objReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds the object, identified by the nOid, internally.
		/// </summary>
		/// <param name="nOid">The OID of the object you are wanting to find.</param>
		/// <returns>returns IObject reference to the object found.</returns>
		/// <remarks>
		/// This method will check to see if the caller is asking for itself, and if so returns 'this'.
		/// If not, this method will normally check its children to see if the object is one of its children.
		/// Therefore, this method should only be called by the parent of this object.
		/// If the object is not found, the result will be null.
		///
		/// The user should <b>not</b> call this method directly. This can only be called by objects
		/// that want to forcibly do a FindObject only on the local session. That is, a FindObject
		/// that never goes out to the network layer of ProxyArch. Therefore, without thorough
		/// knowledge of the internal workings of ProxyArch, do <b>not</b> call this method.
		///
		/// For example, one could write a new implementation of CreateWithInitialData that does the following:
		///
		/// * Determines if there are ServerObject association properties in the data to be set.
		/// * If there are, attempt to find the parent using the FindObject (which will get to the branch resource object)
		/// * Call the local data object class method CreateWithInitialData with the local parent object
		/// </remarks>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindObject/InternalFindObjectDeepClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindObject/InternalFindObjectDeepMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objReturn = null;

				if (OID == nOid)
				{
					return this;
				}

                objReturn = OnInternalFindObjectDeep(nOid);
				return objReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Find object internally.
		/// </summary>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>IObject</returns>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindServerObject/InternalFindServerObjectClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalFindServerObject/InternalFindServerObjectMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objReturn = null;

                // No self-check is made here, so a match depends entirely on
                // OnInternalFindServerObject.
                objReturn = OnInternalFindServerObject(nServerObjectId);
				return objReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Collects the associated serverobjects up the hierarchy.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded]. If this is false then the method will attempt to scan the local cache for child serverobjects.
		/// This may have the impact of loading sub-objects. You may set this to false if you want to guarantee that the result of the method is very fast (scanning
		/// the local cache for serverobjects and not using the network to do it - which features recursion).
		/// </param>
		/// <param name="nHierarchyLevel">The maximum number of levels this method will search.</param>
		/// <param name="dictServerObjects">The dict server objects.</param>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalGetChildServerObjects/InternalGetChildServerObjectsClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalGetChildServerObjects/InternalGetChildServerObjectsMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is passed by value, so the increment only affects what the
				// children see. For example, a call with level 0 makes
				// OnInternalGetChildServerObjects receive 1, while the caller's variable stays 0.
				nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Collects all the child objects and returns them in the collection parameter.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalGetChildSubObjects/InternalGetChildSubObjectsClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalGetChildSubObjects/InternalGetChildSubObjectsMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list comes out parent-first.
				// Nothing here stops the same object from being added twice if it is reached by
				// two paths.
				childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method is used as a helper method of CanDeleteReferenceObject naturally in the situation where we need to determine if the object nDeleteOid is
		/// somewhere within the hierarchy of this object.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>Returns true if the nDeleteOid is somewhere in the hierarchy, false otherwise.</returns>
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalIsReferencedInHierarchy/InternalIsReferencedInHierarchyClasses'/>
		/// Using the above structural definition of this object, the following methods are generated on each object:
		/// <include file='examples.xml' path='Examples/LeadCenteringPin/InternalIsReferencedInHierarchy/InternalIsReferencedInHierarchyMethods'/>
		/// <para>
		/// Using that same definition, as well as the above definition of the
		/// method, we can see examples of this method being used.
		/// </para>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Matching this object's own OID counts as being referenced, without asking the
				// children.
				if (OID == nOid)
				{
					return true;
				}

                
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadCenteringPin.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion Internal methods

		#region Undo methods

		/// <summary>
		/// Called when an undo needs to be done to this object
		/// </summary>
		/// <param name="operation">The operation.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is reverted. Any further entries in the
			// same UndoOperation are not read here.
			UndoProperty undoOperation = operation[0];
			PropertyId nUndoPropertyId = undoOperation.Id;
			object objOrigValue = undoOperation.Value;

			switch (nUndoPropertyId)
			{
				case PropertyId.LeadCenteringPin_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId +  "] Value ] [" + this._fieldLength + "] Orig Value = [" + objOrigValue + "].", "Undo");
					object oldLength = _fieldLength;
					// This unboxing cast matches what the setters hand to RollbackManager.Set,
					// which is the old double field value. Undo writes the field directly: it
					// makes no service call and records no new rollback entry.
					_fieldLength = (double)objOrigValue;
					objOrigValue = oldLength;

					break;
				case PropertyId.LeadCenteringPin_Width:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId +  "] Value ] [" + this._fieldWidth + "] Orig Value = [" + objOrigValue + "].", "Undo");
					object oldWidth = _fieldWidth;
					_fieldWidth = (double)objOrigValue;
					objOrigValue = oldWidth;

					break;
				case PropertyId.LeadCenteringPin_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId +  "] Value ] [" + this._fieldSizeTolX + "] Orig Value = [" + objOrigValue + "].", "Undo");
					object oldSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double)objOrigValue;
					objOrigValue = oldSizeTolX;

					break;
				case PropertyId.LeadCenteringPin_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId +  "] Value ] [" + this._fieldSizeTolY + "] Orig Value = [" + objOrigValue + "].", "Undo");
					object oldSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double)objOrigValue;
					objOrigValue = oldSizeTolY;

					break;
				case PropertyId.LeadCenteringPin_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId +  "] Value ] [" + this._fieldColor + "] Orig Value = [" + objOrigValue + "].", "Undo");
					object oldColor = _fieldColor;
					// The setter logs the old value as a Color, so it unboxes back to Color here.
					_fieldColor = (Color)objOrigValue;
					objOrigValue = oldColor;

					break;
			default:
					// Property ids not declared on this class are passed to OnCustomUndo, which
					// returns the value kept in objOrigValue.
					objOrigValue = OnCustomUndo(nUndoPropertyId, objOrigValue);
				break;
			}
		}
		#endregion Undo methods
	}
}
