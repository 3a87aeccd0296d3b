using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy;
using SC = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This class holds the Patterns edgel.
	/// </summary>
	[Serializable()]
	public sealed class PatternFeatureEdgel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldAngle;
		private string _fieldVisionInternalProperties = "";
		private double _fieldDrawLineWidth = 0.1;
		private double _fieldDrawLineLength = 0.5;

		#endregion Fields
		#region Constructors

		/// <summary>
		/// Standard constructor for PatternFeatureEdgel.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are
		/// connecting to more than one adapter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PatternFeatureEdgel(Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dAngle, string strVisionInternalProperties, Nullable<double> dDrawLineWidth, Nullable<double> dDrawLineLength) : base()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel(dOffsetX,dOffsetY,dAngle,strVisionInternalProperties,dDrawLineWidth,dDrawLineLength)"); }
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int retryAttempt = 0;

				lock (LockObject) //monitor for this particular adapter connection
				{
					// Each pass either performs the create or asks the helper to check the
					// connection. The helpers take retryAttempt by reference and advance it, which
					// is what ends the loop once MaxNumberOfRetryAttempts is reached.
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//first check whether the service is alive (previous works only if the service is not alive)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// This branch never breaks. If the service proves alive, the
								// helper throws a communication or socket exception that is caught
								// below, and the next pass runs the create branch.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
							}
							else
							{
								//create data for object
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel PatternEdgelData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel();
								// Only arguments that are supplied overwrite the contract object's
								// values. A null argument leaves the contract object's own default
								// in place, so passing null is not the same as passing zero.
								if (dOffsetX != null)
								{
									PatternEdgelData.OffsetX = dOffsetX.Value;
								}
								if (dOffsetY != null)
								{
									PatternEdgelData.OffsetY = dOffsetY.Value;
								}
								if (dAngle != null)
								{
									PatternEdgelData.Angle = dAngle.Value;
								}
								if (strVisionInternalProperties != null)
								{
									PatternEdgelData.VisionInternalProperties = strVisionInternalProperties;
								}
								if (dDrawLineWidth != null)
								{
									PatternEdgelData.DrawLineWidth = dDrawLineWidth.Value;
								}
								if (dDrawLineLength != null)
								{
									PatternEdgelData.DrawLineLength = dDrawLineLength.Value;
								}
								// LoadData takes the identity and every field value from what the
								// service returns, not from the arguments, so any server-side
								// adjustment of the values is what the proxy ends up holding.
								LoadData(GetChannel().CreateWithInitialData(PatternEdgelData));
								// Marking the service alive only after a successful call lets the
								// next operation skip the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
                            // Communication and socket failures are handed to the helper, which
                            // counts the attempt and decides whether to retry. Every other
                            // exception is logged and rethrown at once, with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PatternFeatureEdgel(double? dOffsetX,double? dOffsetY,double? dAngle,string strVisionInternalProperties,double? dDrawLineWidth,double? dDrawLineLength): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}

				// The transaction is committed only when the loop ends without an exception. When
				// the retries run out, the constructor still returns normally, but the object has
				// not been loaded.
				transaction.Commit();
			}
		}

		/// <summary>
		/// A constructor to use for this class.
		/// </summary>
		/// <param name="session">The session to use for this class</param>
		public PatternFeatureEdgel(Double? dOffsetX, Double? dOffsetY, Double? dAngle, String strVisionInternalProperties, Double? dDrawLineWidth, Double? dDrawLineLength, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel(dOffsetX,dOffsetY,dAngle,strVisionInternalProperties,dDrawLineWidth,dDrawLineLength)"); }
			// The session-based constructor follows the same create-and-retry sequence as the
			// obsolete one, using the session passed in rather than the single default adapter
			// connection.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int retryAttempt = 0;

				lock (LockObject) //monitor for this particular adapter connection
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//first check whether the service is alive (previous works only if the service is not alive)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
							}
							else
							{
								//create data for object
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel PatternEdgelData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel();
								if (dOffsetX != null)
								{
									PatternEdgelData.OffsetX = dOffsetX.Value;
								}
								if (dOffsetY != null)
								{
									PatternEdgelData.OffsetY = dOffsetY.Value;
								}
								if (dAngle != null)
								{
									PatternEdgelData.Angle = dAngle.Value;
								}
								if (strVisionInternalProperties != null)
								{
									PatternEdgelData.VisionInternalProperties = strVisionInternalProperties;
								}
								if (dDrawLineWidth != null)
								{
									PatternEdgelData.DrawLineWidth = dDrawLineWidth.Value;
								}
								if (dDrawLineLength != null)
								{
									PatternEdgelData.DrawLineLength = dDrawLineLength.Value;
								}
								LoadData(GetChannel().CreateWithInitialData(PatternEdgelData));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PatternFeatureEdgel(double? dOffsetX,double? dOffsetY,double? dAngle,string strVisionInternalProperties,double? dDrawLineWidth,double? dDrawLineLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}

				transaction.Commit();
			}
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is not serialized, so it has to be reattached before the cache
			// registration and the parent links below, which both rely on it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Make sure object is put in the cache if this is a resource object
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Standard constructor for PatternFeatureEdgel.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are
		/// connecting to more than one adapter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PatternFeatureEdgel() : base()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel()"); }
			
			// Unlike the initial-data constructors, the parameterless create runs without a
			// transaction scope, so there is nothing to commit or roll back here.
			int retryAttempt = 0;
			
			lock (LockObject) //monitor for this particular adapter connection
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//first check whether the service is alive (previous works only if the service is not alive)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
						}
						else
						{
							// This asks the service for a new object with default values. The
							// field initializers, such as 0.1 and 0.5 for the draw sizes, are
							// replaced by whatever the service returns.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException communicationException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("PatternFeatureEdgel(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// A constructor to use for this class.
		/// </summary>
		/// <param name="session">The session to use for this class</param>
		public PatternFeatureEdgel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel()"); }
			
			int retryAttempt = 0;
			
			lock (LockObject) //monitor for this particular adapter connection
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//first check whether the service is alive (previous works only if the service is not alive)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException communicationException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("PatternFeatureEdgel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Returns a PatternFeatureEdgel based on the passed in data.
		/// </summary>
		/// <param name="data">The data that represents the state of the PatternFeatureEdgel object.</param>
		/// <param name="parent">A reference to the parent that is being passed to the object.</param> 
		/// <param name="session">The session instance of the associated connection.</param> 
		internal PatternFeatureEdgel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The parent has to be set before LoadData, and the object is added to the parent's
			// sub-object cache only after it holds its final OID.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Returns a PatternFeatureEdgel based on the passed in data.
		/// </summary>
		/// <param name="data">The data that represents the state of the PatternFeatureEdgel object.</param>
		/// <param name="parent">A reference to the parent that is being passed to the object.</param> 
		/// <param name="aid">Association Id</param> 
		/// <param name="session">The session instance of the associated connection.</param> 
		internal PatternFeatureEdgel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned directly to the field, so building the object with an
			// aid does not trigger the association-changed call to the service.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Returns a PatternFeatureEdgel with the specified oid as an event has occurred with this new object.
		/// </summary>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="session">The session instance of the associated connection.</param> 
		/// <param name="notificationCreate">Information associated with this NEW object.</param> 
		internal PatternFeatureEdgel(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// A create notification carries no data object, so the type is set explicitly;
			// LoadData, which normally sets it, is never called on this path.
			UpdateObjectType(ObjectType.PatternFeatureEdgel);

			// The initial property values come in as an optional update notification. Without one,
			// the fields keep their initializer values: 0, 0, 0, an empty string, 0.1 and 0.5.
			if (notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// The object is marked loaded without any round trip to the service, so the values
			// received in the notification are treated as its complete state.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Returns a PatternFeatureEdgel for the given parent and association id.
		/// </summary>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="aid">Association Id</param> 
		/// <param name="session">The session instance of the associated connection.</param> 
		internal PatternFeatureEdgel(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PatternFeatureEdgel);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion Constructors
		#region ServerObjectBase Methods

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel tempData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel;
			// Data of any other contract type is silently ignored, leaving the object unchanged.
			if (tempData != null) LoadData(tempData);
		}

		#endregion ServerObjectBase Methods

	    #region NonServerObjectBase Methods
        /// <summary>
		/// LoadData
		/// </summary>
		/// <param name="data">the data to load</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel data)
		{
			lock (LockObject)
			{
				//perform minimal switching
				if (IsLoaded && IsResourceObject)
					return;

                Logger.DoLog("Loading PatternFeatureEdgel with OID: {0}", data.OID_Long);

				// The loaded flag stays false while the fields are being replaced, so anything
				// that checks it never sees a half-filled object as loaded.
				IsLoaded = false;

				// A negative OID marks a provisional id. If the session has already mapped it to a
				// real id, the mapped id is used; for example, if -7 is mapped to 1042, the object
				// is stored under 1042. An unmapped negative id is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// The OID has to be set before the cache insert below, which is keyed by OID_Long.
				SetOid(data.OID_Long);
                base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

		        _fieldOffsetX = data.OffsetX;
		        _fieldOffsetY = data.OffsetY;
		        _fieldAngle = data.Angle;
		        _fieldVisionInternalProperties = data.VisionInternalProperties;
		        _fieldDrawLineWidth = data.DrawLineWidth;
		        _fieldDrawLineLength = data.DrawLineLength;
				// Make sure object is put in the cache if this is a resource object
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				UpdateObjectType(ObjectType.PatternFeatureEdgel);
				// The completion hook runs before IsLoaded is set back to true, so overrides still
				// see the object as not yet loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
	    #endregion NonServerObjectBase Methods
		#region ServerObject Methods

		/// <summary>
		/// Reload
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel.Reload()"); }

			int retryAttempt = 0;

			lock (LockObject) //for read/write operations
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//first check whether the service is alive (previous works only if the service is not alive)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
						}
						else
						{
							// The reload is addressed by object id, parent id and server object id
							// together. The returned data replaces every field through LoadData,
							// except for a loaded resource object, which LoadData leaves as it is.
							SC.PatternFeatureEdgel tempData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(tempData);
							SessionInstance.IsServiceAlive = true;
							break; //get out of while since the call succeeded
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("PatternFeatureEdgel.Reload(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		#endregion ServerObject Methods
		#region Properties

		/// <summary>
		/// X coordinate of edge point
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("X coordinate of edge point")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetX
		{
			get { return _fieldOffsetX; }
			set
			{
				// Setting a value equal to the current one returns before any transaction or
				// service call, so repeated assignment of the same number causes no network
				// traffic and no undo entry. Double.Equals treats NaN as equal to NaN, so
				// assigning NaN twice is also a no-op.
				if (_fieldOffsetX.Equals(value))
					return;

				// The transaction scope encloses the retry loop. If every retry fails or an
				// exception escapes, Commit is skipped and the scope is disposed without
				// committing.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									// The service is called before the rollback entry is recorded
									// and before the field is changed. If the call throws, nothing
									// local changes and no undo entry is left for a value that was
									// never applied.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The rollback manager receives the value from before the
									// change. Undo later restores exactly this value, so this line
									// must stay ahead of the assignment below.
									RollbackManager.Set(_fieldOffsetX, PropertyId.PatternFeatureEdgel_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									// Leaving the loop straight after success means a retry can
									// never send the same change to the service twice.
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					// Commit is reached only after the loop ends. That happens after a successful
					// break, and also when the retry budget runs out without an exception
					// escaping, in which case the local field is still unchanged.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Y coordinate of edge point.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Y coordinate of edge point.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetY
		{
			get { return _fieldOffsetY; }
			set
			{
				if (_fieldOffsetY.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.PatternFeatureEdgel_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Angle of edge in [rad].
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Angle of edge in [rad].")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Angle
		{
			get { return _fieldAngle; }
			set
			{
				if (_fieldAngle.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldAngle, PropertyId.PatternFeatureEdgel_Angle, this);
									_fieldAngle = value;
									SessionInstance.IsServiceAlive = true;
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:double Angle: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Vision internal data, not for public usage.
		/// </summary>
		[RangeValue(200)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Vision internal data. no public usage! Edgel Property String. Currently, the following (sub-)strings are defined: ?Type:COARSE?:  edgel is used in coarse search algorithm, ?Type:FINE?: edgel is used in fine search algorithm")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string VisionInternalProperties
		{
			get { return _fieldVisionInternalProperties; }
			set
			{
				// This is an instance Equals on the current field, so it throws
				// NullReferenceException if the field was set to null by a load, a notification or
				// an undo. Passing null as the new value while the field is non-null simply
				// compares unequal.
				if (_fieldVisionInternalProperties.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									// The RangeValue(200) attribute states a length limit for this
									// string, but this setter does not check it and sends the
									// value as given.
									GetChannel().set_VisionInternalProperties_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldVisionInternalProperties, PropertyId.PatternFeatureEdgel_VisionInternalProperties, this);
									_fieldVisionInternalProperties = value;
									SessionInstance.IsServiceAlive = true;
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:string VisionInternalProperties: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Bar width of the line to be drawn in the graphics representing this edgel [mm]
		/// </summary>
		[RangeValue(0, 1000)]
		[System.ComponentModel.DefaultValue(0.1)]
		[Documentation("Bar width of the line to be drawn in the graphics representing this edgel [mm]")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double DrawLineWidth
		{
			get { return _fieldDrawLineWidth; }
			set
			{
				if (_fieldDrawLineWidth.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									// The RangeValue(0, 1000) bounds in millimetres are declared
									// on the property only; this setter forwards any double,
									// including negative numbers or values above 1000, to the
									// service.
									GetChannel().set_DrawLineWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDrawLineWidth, PropertyId.PatternFeatureEdgel_DrawLineWidth, this);
									_fieldDrawLineWidth = value;
									SessionInstance.IsServiceAlive = true;
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:double DrawLineWidth: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Bar length of the line to be drawn in the graphics representing this edgel [mm]
		/// </summary>
		[RangeValue(0, 1000)]
		[System.ComponentModel.DefaultValue(0.5)]
		[Documentation("Bar length of the line to be drawn in the graphics representing this edgel [mm]")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double DrawLineLength
		{
			get { return _fieldDrawLineLength; }
			set
			{
				if (_fieldDrawLineLength.Equals(value))
					return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject) //for read/write operations
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//first check whether the service is alive (previous works only if the service is not alive)
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
								}
								else
								{
									GetChannel().set_DrawLineLength_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDrawLineLength, PropertyId.PatternFeatureEdgel_DrawLineLength, this);
									_fieldDrawLineLength = value;
									SessionInstance.IsServiceAlive = true;
									break; //get out of while since the call succeeded
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PatternFeatureEdgel:double DrawLineLength: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}

					transaction.Commit();
				}
			}
		}

		#endregion Properties
		#region IProxy Members

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPatternFeatureEdgel GetChannel()
		{
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPatternFeatureEdgel>("IPatternFeatureEdgel", SessionInstance);
		}
		#endregion //IProxy Members
		#region IProxyCreator  Members

		/// <summary>
		/// This returns the raw channel without the retry and alive-check handling, for
		/// serialization only. Calls made through it are not retried.
		/// </summary>
		object IProxy.GetProxy()//this raw proxy needed for serialization not taking care of the reliable connection GetChannel
		{
			return GetChannel();
		}
		#endregion //IProxyCreator Members
		#region ProcessNotification

		#region ProcessCreateNotification
        /// <summary>
        /// This methods processes a Create NotificationCreateSubObject and calls Create
        /// to create the desired object.
        /// </summary>
        /// <param name="notificationCreate">
        /// Contains the information needed to process the notification.
        /// </param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id is read here but not used further; the whole notification is
			// handed to the custom hook.
			int nAid = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion ProcessCreateNotification
		#region ProcessDeleteSubObjectNotification
        /// <summary>
        /// Process the delete notification event.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Delete oid value</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion //ProcessDeleteSubObjectNotification
        #region ProcessUpdateNotification

        /// <summary>
        /// This methods processes an Update notification and applies the changed
        /// property values to this object.
        /// </summary>
        /// <param name="notificationUpdate">
        /// Contains the information needed to process the notification.
        /// </param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
	
			// Packets are applied in the order they arrive. For each packet, the version and value
			// go through SetVersionAndUpdate together, so each field is updated along with its
			// version number.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
			{
				int nVersion = notificationPacket.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationPacket.PropertyId_Int)
				{
					case PropertyId.PatternFeatureEdgel_OffsetX:
						// The cast assumes NewValue is a boxed double. A packet with any other
						// type throws InvalidCastException, which stops processing of the packets
						// that follow it.
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_OffsetX, nVersion, ref _fieldOffsetX, (double)notificationPacket.NewValue);
						break;
					case PropertyId.PatternFeatureEdgel_OffsetY:
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_OffsetY, nVersion, ref _fieldOffsetY, (double)notificationPacket.NewValue);
						break;
					case PropertyId.PatternFeatureEdgel_Angle:
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_Angle, nVersion, ref _fieldAngle, (double)notificationPacket.NewValue);
						break;
					case PropertyId.PatternFeatureEdgel_VisionInternalProperties:
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_VisionInternalProperties, nVersion, ref _fieldVisionInternalProperties, (string)notificationPacket.NewValue);
						break;
					case PropertyId.PatternFeatureEdgel_DrawLineWidth:
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_DrawLineWidth, nVersion, ref _fieldDrawLineWidth, (double)notificationPacket.NewValue);
						break;
					case PropertyId.PatternFeatureEdgel_DrawLineLength:
						SetVersionAndUpdate(PropertyId.PatternFeatureEdgel_DrawLineLength, nVersion, ref _fieldDrawLineLength, (double)notificationPacket.NewValue);
						break;
					default:
						// Property ids not handled here go to the custom hook instead of being
						// dropped, so derived behaviour can process its own packets.
						OnCustomProcessUpdateNotification(notificationPacket);
						break;
				}
			}
        }

        #endregion ProcessUpdateNotification

		#endregion ProcessNotification
		#region FindObject
        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
            // The int overloads widen to long without loss, so they give the same results as the
            // long versions.
            return FindObject((long)nOid);
		}

        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindObject({0})", nOid, OID_Long); }
			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("PatternFeatureEdgel[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("PatternFeatureEdgel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
			return returnObject;
		}
		#endregion //FindObject
		#region FindObjectDeep
        /// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObject,
        /// but it looks into all children to find the associated object (Deep). Returns
        /// the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

        /// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObject,
        /// but it looks into all children to find the associated object (Deep). Returns
        /// the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("PatternFeatureEdgel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("PatternFeatureEdgel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
			return returnObject;
		}
		#endregion
		#region GetChildServerObjects
        /// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObjects,
        /// but it looks into all children to find the associated objects (Deep). The function
        /// will return dicionary that contain an instance of all ServerObjectBase children.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If set to true, it will only inlcude ServerObjects that are loaded in the
        /// current object cache. If false, this method will return all ServerObjects.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Recursion parameter that allows the user to set the return level.  If 0, it
        /// will only return what is requested at this level, otherwise it will find all
        /// levels, including level zero.
        /// </param>		
        /// <param name="dictServerObjects">A Dictionary full of ServerObjectBase references.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before logging, because the finally block below reads
            // dictServerObjects.Count and would otherwise throw a second exception.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Because this runs in finally, the count is logged even when the search fails,
				// and it covers any entries the dictionary held before the call, not only those
				// added by it.
				Logger.DoLog("PatternFeatureEdgel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
        }
		#endregion //GetChildServerObjects
        #region GetChildSubObjects
        /// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObjects,
        /// but it looks into all children to find the associated objects (Deep). The function
        /// will return dicionary that contain an instance of all ServerObjectBase children.
        /// </summary>
        /// <param name="childObjects">A List full of IObject references.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
			// The null check is done here, and the internal method assumes a non-null list.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
				Logger.DoLog("PatternFeatureEdgel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
            }
        }
		#endregion //GetChildSubObjects
        #region FindServerObject
        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, regardless of its hierarchical position, otherwise null is returned.
        /// </summary>
        /// <param name="nServerObjectId">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in the local object hierarchy, regardless of its hierarchical position, otherwise null is returned.
        /// </summary>
        /// <param name="nServerObjectId">The server provided object identifier.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("PatternFeatureEdgel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("PatternFeatureEdgel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
            return returnObject;
        }
		#endregion //FindServerObject
		#region IsReferencedInHierarchy

        /// <summary>
        /// Checks whether object with the passed in oid is referenced from the current object hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of the object to look for.</param>
        /// <returns>Returns true/false whether the object is referenced in the object hierarchy.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
        /// Checks whether object with the passed in oid is referenced from the current object hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of the object to look for.</param>
        /// <returns>Returns true/false whether the object is referenced in the object hierarchy.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
            bool returnValue = false;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("PatternFeatureEdgel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
            return returnValue;
		}
		#endregion //IsReferencedInHierarchy
		#region IUndo Members

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the undo operation is read, because each rollback entry
			// recorded by the property setters carries a single property value; any further
			// entries in the operation are ignored.
			UndoProperty undoProperty = operation[0]; //we only have single property objects
			PropertyId propertyId = undoProperty.Id;
			Object undoValue = undoProperty.Value;

			switch (propertyId)
			{
                case PropertyId.PatternFeatureEdgel_OffsetX:
                    // The log line shows the current field value and the value being restored, in
                    // that order, under the "Undo" category; undo changes only the local field and
                    // makes no service call.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    object oldOffsetX = _fieldOffsetX;
                    // The cast requires the recorded value to be a boxed double; a null or
                    // differently typed value throws InvalidCastException or
                    // NullReferenceException here, and the field keeps its current value.
                    _fieldOffsetX = (double)undoValue;
                    // Swapping the old value into undoValue keeps the same undo-then-redo shape in
                    // every case, but the local is not written back into the operation, so the
                    // swap is not visible outside this method.
                    undoValue = oldOffsetX;
					break;
                case PropertyId.PatternFeatureEdgel_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    object oldOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)undoValue;
                    undoValue = oldOffsetY;
					break;
                case PropertyId.PatternFeatureEdgel_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    object oldAngle = _fieldAngle;
                    _fieldAngle = (double)undoValue;
                    undoValue = oldAngle;
					break;
                case PropertyId.PatternFeatureEdgel_VisionInternalProperties:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldVisionInternalProperties + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    string oldVisionInternalProperties = _fieldVisionInternalProperties;
                    // A null recorded value is accepted here and stored as is, and after that the
                    // VisionInternalProperties setter's Equals check would throw
                    // NullReferenceException until a non-null value is loaded again.
                    _fieldVisionInternalProperties = (string)undoValue;
                    undoValue = oldVisionInternalProperties;
					break;
                case PropertyId.PatternFeatureEdgel_DrawLineWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDrawLineWidth.ToString() + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    object oldDrawLineWidth = _fieldDrawLineWidth;
                    _fieldDrawLineWidth = (double)undoValue;
                    undoValue = oldDrawLineWidth;
					break;
                case PropertyId.PatternFeatureEdgel_DrawLineLength:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDrawLineLength.ToString() + "] Orig Value = [" + (undoValue == null ? null : undoValue.ToString()) + "].", "Undo");
                    object oldDrawLineLength = _fieldDrawLineLength;
                    _fieldDrawLineLength = (double)undoValue;
                    undoValue = oldDrawLineLength;
					break;
				default:
					// Property ids not owned by this type go to the custom hook, so an extension
					// can undo its own properties without changing this switch.
					undoValue = OnCustomUndo(propertyId, undoValue);
					break;
			}
		}
		#endregion // IUndo Members
		#region InternalFindObject
        /// <summary>
        /// Internal method that looks in the current ServerObject hierarchy for an object of 
        /// the provided by oid.  This method only looks in the current level of objects and does not 
        /// cascade to the children objects.
        /// </summary>
        /// <param name="nOid">The oid of the object that needs to be located.</param>
        /// <returns>The object with the provided oid, or null if it was not found.</returns>	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
		}

        /// <summary>
        /// Internal method that looks in the current ServerObject hierarchy for an object of 
        /// the provided by oid.  This method only looks in the current level of objects and does not 
        /// cascade to the children objects.
        /// </summary>
        /// <param name="nOid">The oid of the object that needs to be located.</param>
        /// <returns>The object with the provided oid, or null if it was not found.</returns>	
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// See if it is me
				if (OID_Long == nOid) return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion //InternalFindObject
		#region InternalFindObjectDeep
        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in this hierarchy level or any of the deeper hierarchy levels (e.g. children), otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The OID in question.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Returns the ServerObject indicated by the server provided OID, if it exists
        /// in this hierarchy level or any of the deeper hierarchy levels (e.g. children), otherwise null is returned.
        /// </summary>
        /// <param name="nOid">The OID in question.</param>
        /// <returns>A ServerObject corresponding to the provided OID.</returns>
	    public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
                // See if it is me
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion //InternalFindObjectDeep
        #region InternalFindServerObject
        /// <summary>
        /// Internal method that looks in the current ServerObject hierarchy for a
        /// ServerObject of the provided OID. This method looks in the current level of objects and cascades
        /// down into the children objects.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to be searched</param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Internal method that looks in the current ServerObject hierarchy for a
        /// ServerObject of the provided OID. This method looks in the current level of objects and cascades
        /// down into the children objects.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to be searched</param>
        /// <returns></returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
        {
			try
			{
                // Unlike the other lookups, there is no check against this object's own id here. A
                // match can only come from the hook.
                return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
        }
		#endregion //InternalFindServerObject
        #region InternalGetChildServerObjects
        /// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObjects,
        /// but it looks into all children to find the associated objects (Deep). The function
        /// will return dicionary that contain an instance of all ServerObjectBase children.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If set to true, it will only inlcude ServerObjects that are loaded in the
        /// current object cache. If false, this method will return all ServerObjects.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Recursion parameter that allows the user to set the return level.  If 0, it
        /// will only return what is requested at this level, otherwise it will find all
        /// levels, including level zero.
        /// </param>		
        /// <param name="dictServerObjects">A Dictionary full of ServerObjectBase references.</param>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook is called. A caller passing 0 reaches
                // the hook at level 1, which the hook uses to mark depth below this object.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
				Logger.DoLog("PatternFeatureEdgel.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
        }
		#endregion //InternalGetChildServerObjects
        #region InternalGetChildSubObjects
		/// <summary>
        /// This method not only looks into itself for a local hierarchy ServerObjects,
        /// but it looks into all children to find the associated objects (Deep). The function
        /// will return dicionary that contain an instance of all ServerObjectBase children.
		/// </summary>
		/// <param name="childObjects">A List full of IObject references.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself to the list before its children, so the list is in
				// parent-first order. There is no duplicate check, so calling this twice adds the
				// object twice.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion //InternalGetChildSubObjects
		#region InternalIsReferencedInHierarchy
        /// <summary>
        /// Checks whether object with the passed in oid is referenced from the current object hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of the object to look for.</param>
        /// <returns>Returns true/false whether the object is referenced in the object hierarchy.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
        /// Checks whether object with the passed in oid is referenced from the current object hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of the object to look for.</param>
        /// <returns>Returns true/false whether the object is referenced in the object hierarchy.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
                // See if it is me
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PatternFeatureEdgel.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion //InternalIsReferencedInHierarchy
		#region AssociationChanged

		#region OnUpdatedAssociation

        /// <summary>
        /// This event is launched if the AID has been set (nay, changed)
        /// </summary>
		protected override void OnUpdatedAssociation()
		{	
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PatternFeatureEdgel.OnUpdatedAssociation()"); }
			
			int retryAttempt = 0;
			
			lock (LockObject) //for read/write operations
			{
				// The association change uses the same retry loop as the property setters but
				// without a transaction scope, so it cannot be rolled back through a transaction.
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//first check whether the service is alive (previous works only if the service is not alive)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);                    //check whether service is alive (this method will throw)
						}
						else
						{
							// The service receives the association id cast to int, along with the
							// object id and parent id for the same target.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break; //get out of while since the call succeeded
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("PatternFeatureEdgel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		#endregion //OnUpdatedAssociation
		#endregion //AssociationChanged
	}
}
