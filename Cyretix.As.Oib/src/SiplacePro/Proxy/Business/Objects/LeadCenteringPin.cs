using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Contr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContrArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///  Lead centering pin description. Consolidates vision pin properties.
	/// </summary>
	[Serializable]
	public sealed class LeadCenteringPin : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		/// <summary>
		/// Colour has no initial value; it stays Color.Empty until data or a notice sets it.
		/// </summary>
		Color _fieldColor;
	    /// <summary>
	    /// These initial values match the DefaultValue attributes on the properties below; keep
	    /// them in step.
	    /// </summary>
	    double _fieldLength = 2.0;
        double _fieldWidth = 0.5;
        double _fieldSizeTolX = 0.2;
        double _fieldSizeTolY = 0.05;
		#endregion Fields
		#region Constructors
		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="dLength">The length.</param>
		/// <param name="dWidth">The width.</param>
		/// <param name="dSizeTolX">The length tolerance.</param>
		/// <param name="dSizeTolY">The width tolerance.</param>
		/// <param name="objColor">The color.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCenteringPin(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadCenteringPin(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Color? objColor)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin(dLength,dWidth,dSizeTolX,dSizeTolY,objColor)"); }
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int nRetries = 0;
				lock (LockObject)
				{
					// The retry loop: each pass either checks the service is alive, which may
					// count as a retry, or creates the object and breaks; communication and socket
					// errors go to the helper, which advances nRetries, and any other exception is
					// logged and rethrown.
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is initializing the call is tried even if the
							// service is marked dead, so startup work is not blocked by the alive
							// check.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
								Contr.LeadCenteringPin _Data = new Contr.LeadCenteringPin();
                                // Only the values given are copied into the data; a null argument
                                // leaves the default of the data object, which the server then
                                // uses.
                                if (dLength.HasValue)
                                {
                                    _Data.Length = dLength.Value;
                                }
                                if (dWidth.HasValue)
                                {
                                    _Data.Width = dWidth.Value;
                                }
                                if (dSizeTolX.HasValue)
                                {
                                    _Data.SizeTolX = dSizeTolX.Value;
                                }
                                if (dSizeTolY.HasValue)
                                {
                                    _Data.SizeTolY = dSizeTolY.Value;
                                }
                                if (objColor.HasValue)
                                {
                                    _Data.Color = objColor.Value;
                                }

                                // Create and load run inside one transaction scope that is
                                // committed only after the lock is released.
                                LoadData(GetChannel().CreateWithInitialData(_Data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("LeadCenteringPin(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="dLength">The length.</param>
		/// <param name="dWidth">The width.</param>
		/// <param name="dSizeTolX">The length tolerance.</param>
		/// <param name="dSizeTolY">The width tolerance.</param>
		/// <param name="objColor">The color.</param>
		/// <param name="session">The session.</param>
		public LeadCenteringPin(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Color? objColor, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin(dLength,dWidth,dSizeTolX,dSizeTolY,objColor)"); }
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int nRetries = 0;
				lock (LockObject)
				{
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
								Contr.LeadCenteringPin _Data = new Contr.LeadCenteringPin();
                                if (dLength.HasValue)
                                {
                                    _Data.Length = dLength.Value;
                                }
                                if (dWidth.HasValue)
                                {
                                    _Data.Width = dWidth.Value;
                                }
                                if (dSizeTolX.HasValue)
                                {
                                    _Data.SizeTolX = dSizeTolX.Value;
                                }
                                if (dSizeTolY.HasValue)
                                {
                                    _Data.SizeTolY = dSizeTolY.Value;
                                }
                                if (objColor.HasValue)
                                {
                                    _Data.Color = objColor.Value;
                                }

                                LoadData(GetChannel().CreateWithInitialData(_Data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("LeadCenteringPin(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}
		/// <summary>
		/// IDeserializationCallback interface implementation
		/// </summary>
		/// <param name="sender">Sender</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because the cache registration below reads
			// _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// this object is a resource object and it must be added back to the object cache (which should remember static objects)
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			// restore the parent in a way that doesn't require parent's OID which can change upon deserialization
			SetParentsAfterDeserialization();		
		}

		/// <summary>
		/// Original fully featured default constructor for the <see cref="LeadCenteringPin"/> class.
		/// The objects let the system to decide what session to use. if there is only one - it will be automatically selected.
		/// This is not applicable if the client connects to more than one SPI adapters.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCenteringPin(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadCenteringPin()
		{
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin()"); }

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadCenteringPin(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Alternative constructor for the <see cref="LeadCenteringPin"/> class.  This constructor allows the client to specify
		/// what session to use when there are more than one SPI adapters.  
		/// </summary>
		/// <param name="session">The session to use to communicate with the server.</param>
		public LeadCenteringPin(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin()"); }

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadCenteringPin(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="data">The data.</param>
		internal LeadCenteringPin(Contr.LeadCenteringPin data, IObject parent, Session session)
			: base (session)
		{
			// The two flags differ from the constructors below, which pass false first; the parent
			// must be set before LoadData so the cache entries refer to the right parent.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="aid">The aid.</param>
		/// <param name="data">The data.</param>
		internal LeadCenteringPin(Contr.LeadCenteringPin data, IObject parent, AssociationId aid, Session session)
			: base (session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is set after LoadData, so it survives whatever the load does to
			// the base state.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="parent">The parent object.</param>
		/// <param name="notificationCreate">The notification create.</param>
		internal LeadCenteringPin(IObject parent, ContrArch.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// This object is built from a create notice rather than a server call; default field
			// values stay unless an update notice comes with it.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadCenteringPin);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked as loaded even when no update notice came, so the field defaults stand as the
			// loaded state.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for the <see cref="LeadCenteringPin"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="parent">The parent object.</param>
		/// <param name="aid">The aid.</param>
		internal LeadCenteringPin(IObject parent, AssociationId aid, Session session)
			: base (session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadCenteringPin);
			_aid = aid;
			// Marked as loaded without any data, so the fields keep their defaults until a reload
			// or an update notice.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		internal override void LoadDataFromBase(ContrArch.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without error.
			Contr.LeadCenteringPin _Data = data as Contr.LeadCenteringPin;
			if (_Data != null)
			{
				LoadData(_Data);
			}
		}

		internal void LoadData(Contr.LeadCenteringPin data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded once and then kept; a second load, from a reload or
				// a notice, is ignored so the shared cached instance keeps its first state.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading LeadCenteringPin with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are copied and is set true only after
				// OnLoadDataComplete, so an exception part way leaves the object marked as not
				// loaded.
				IsLoaded = false;
				// A negative OID is a client-side temporary id; if the session already maps it to
				// a server id, the mapped id is used so the cache and later calls address the
				// server object.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// Every OID is added to the newly-created cache before the field copy; only
				// resource objects also go into the static cache below, which is what lets the
				// early return at the top skip later loads for them.
				_fieldLength = data.Length;
				_fieldWidth = data.Width;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldColor = data.Color;

				// add object to the object cache in the Session - (resource objects only)
				if(IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				UpdateObjectType(ObjectType.LeadCenteringPin);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reload Method
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin.Reload()"); }

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// The server copy replaces all local fields through LoadData; for a
							// resource object that is already loaded, LoadData returns early and
							// the reloaded values are dropped.
							Contr.LeadCenteringPin _Data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(_Data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadCenteringPin.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region Properties
		/// <summary> This method is used to get or set: 
		/// the Length:property.
		/// i.e. the overall length of a lead in mm's.
		///  Can use this property to get the property's value 
		/// or set this property's value.  You may use this property in conjunction with other 
		/// objects defined within the proxy layer.
		/// </summary>
		/// <value>This is a double property.  You may get this value 
		/// or set this value.
		/// </value>
		[RangeValue(0, 300), DefaultValue(2)]
		[Documentation("Overall length of a lead in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Length
		{
			get
			{
				return _fieldLength;
			}
			set
			{
				// Setting the value the field already holds returns at once, with no server call,
				// no undo entry and no transaction.
				if (_fieldLength.Equals(value)) { return; }
			
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									// The server is called first and the local field changes only
									// after it returns; if the call throws, the field and the undo
									// record stay as they were and the retry loop runs again.
									GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
									// The old value is recorded for undo before the field is
									// overwritten, so undo restores the value from before this
									// set.
									RollbackManager.Set(_fieldLength, PropertyId.LeadCenteringPin_Length, this);
									_fieldLength = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadCenteringPin:double Length: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is reached also when the retry loop ends without success, because a
					// communication failure does not throw out of the loop here; whether the
					// helper throws on its last attempt decides whether a failed set is committed.
					ts.Commit();
				}
			}
		}
		/// <summary> This method is used to get or set: 
		/// the Width:property.
		/// i.e. the overall width of a lead in mm's.
		///  Can use this property to get the property's value 
		/// or set this property's value.  You may use this property in conjunction with other 
		/// objects defined within the proxy layer.
		/// </summary>
		/// <value>This is a double property.  You may get this value 
		/// or set this value.
		/// </value>
		[RangeValue(0, 300), DefaultValue(0.5)]
		[Documentation("Overall width of a lead in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}
			set
			{
				if (_fieldWidth.Equals(value)) { return; }
			
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
									RollbackManager.Set(_fieldWidth, PropertyId.LeadCenteringPin_Width, this);
									_fieldWidth = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadCenteringPin:double Width: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary> This method is used to get or set: 
		/// the SizeTolX:property.
		/// i.e. the SizeTolX:description.
		///  Can use this property to get the property's value 
		/// or set this property's value.  You may use this property in conjunction with other 
		/// objects defined within the proxy layer.
		/// </summary>
		/// <value>This is a double property.  You may get this value 
		/// or set this value.
		/// </value>
		[RangeValue(0, 100), DefaultValue(0.2)]
		[Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances " +
		"can result in skewing.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolX
		{
			get
			{
				return _fieldSizeTolX;
			}
			set
			{
				if (_fieldSizeTolX.Equals(value)) { return; }
			
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
									RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadCenteringPin_SizeTolX, this);
									_fieldSizeTolX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadCenteringPin:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary> This method is used to get or set: 
		/// the SizeTolY:property.
		/// i.e. the SizeTolY:description.
		///  Can use this property to get the property's value 
		/// or set this property's value.  You may use this property in conjunction with other 
		/// objects defined within the proxy layer.
		/// </summary>
		/// <value>This is a double property.  You may get this value 
		/// or set this value.
		/// </value>
		[RangeValue(0, 100), DefaultValue(0.05)]
		[Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances " +
		"can result in skewing.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolY
		{
			get
			{
				return _fieldSizeTolY;
			}
			set
			{
				if (_fieldSizeTolY.Equals(value)) { return; }
			
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
									RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadCenteringPin_SizeTolY, this);
									_fieldSizeTolY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadCenteringPin:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary> This method is used to get or set: 
		/// the Color:property.
		/// i.e. The color of the lead.
		///  Can use this property to get the property's value 
		/// or set this property's value.  You may use this property in conjunction with other 
		/// objects defined within the proxy layer.
		/// </summary>
		/// <value>This is a System.Drawing.Color property.  You may get this value 
		/// or set this value.
		/// </value>
		[DefaultValue(null)]
		[Documentation("Color of the lead.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				if (_fieldColor.Equals(value)) { return; }
			
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColor, PropertyId.LeadCenteringPin_Color, this);
									_fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadCenteringPin:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// On updated Association method
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin.OnUpdatedAssociation()"); }
		
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries <SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// ServerObjectId is passed in the first argument, the position where
							// the property setters pass OID_Long; this call identifies the object
							// differently.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadCenteringPin.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Every call resolves the channel from the session again, so the channel used always
		/// belongs to the session this object was created with.
		/// </summary>
		private ILeadCenteringPin GetChannel()
		{
			return SessionManager.GetChannel<ILeadCenteringPin>("ILeadCenteringPin", SessionInstance);
		}

		/// <summary>
		/// Gets the proxy.
		/// </summary>
		/// <returns></returns>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion Methods

		#region Notification management
		/// <summary>
		/// Process notification create from service.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(ContrArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The AID is read but not used; the notice is handled only by the custom hook.
			Int32 nAID = notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Processes the delete sub object notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The delete sub object oid.</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		/// <param name="notificationUpdate">The notification update.</param>
		internal override void ProcessUpdateNotification(ContrArch.Notifications.NotificationUpdate notificationUpdate)
		{
			ContrArch.Notifications.NotificationUpdatePacket _Packet;
			Int32 _nVersion;

			foreach (ContrArch.Notifications.NotificationUpdatePacket _Loop_Packet in notificationUpdate.Packets)
			{
				_Packet = _Loop_Packet;
				
				_nVersion = _Packet.Version;

				switch((PropertyId)_Packet.PropertyId_Int)
				{
					case PropertyId.LeadCenteringPin_Length:
                        // SetVersionAndUpdate gets the packet version along with the new value, so
                        // whether a packet is applied can depend on the version already held for
                        // that property.
                        SetVersionAndUpdate<Double>(PropertyId.LeadCenteringPin_Length, _nVersion, ref _fieldLength, (Double)_Packet.NewValue);
                        break;
					case PropertyId.LeadCenteringPin_Width:
                        SetVersionAndUpdate<Double>(PropertyId.LeadCenteringPin_Width, _nVersion, ref _fieldWidth, (Double)_Packet.NewValue);
                        break;
					case PropertyId.LeadCenteringPin_SizeTolX:
                        SetVersionAndUpdate<Double>(PropertyId.LeadCenteringPin_SizeTolX, _nVersion, ref _fieldSizeTolX, (Double)_Packet.NewValue);
                        break;
					case PropertyId.LeadCenteringPin_SizeTolY:
                        SetVersionAndUpdate<Double>(PropertyId.LeadCenteringPin_SizeTolY, _nVersion, ref _fieldSizeTolY, (Double)_Packet.NewValue);
                        break;
					case PropertyId.LeadCenteringPin_Color:
						// Unlike the double properties, colour is applied straight from ColorValue
						// with no version check, so any colour packet overwrites the local value.
						_fieldColor = _Packet.ColorValue;
						break;
					// Property ids this class does not own go to the custom hook, so extra
					// properties can be handled outside the generated cases.
					default:
						OnCustomProcessUpdateNotification(_Packet);
						break;
				}
			}
		}
		#endregion

		#region Navigation

		/// <summary>
		/// Finds iObject User with given Oid referenced from SiplacePro.
		/// This is typically implemented in an Kernel Object which holds collections pointing to Core objects (for example Placements of Machine)
		/// </summary>
		/// <param name="nOid">Oid of searched object</param>
		/// <returns>Object itself when found or IObject.NotFound if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening an int OID to long keeps its value, so the obsolete overloads find exactly
			// what the long overloads find.
			return FindObject((Int64)nOid);
		}

		/// <summary>
		/// Finds iObject User with given Oid referenced from SiplacePro.
		/// This is typically implemented in an Kernel Object which holds collections pointing to Core objects (for example Placements of Machine)
		/// </summary>
		/// <param name="nOid">Oid of searched object</param>
		/// <returns>Object itself when found or IObject.NotFound if not found</returns>
		public override IObject FindObject(Int64 nOid)
		{
			IObject _Object = null;

			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin[{1}]:FindObject({0})", nOid, OID_Long); }
			try
			{
				_Object = InternalFindObject(nOid);
				return _Object;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logged in finally, so a failed search is logged as not found after the error
				// log.
				if(_Object != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindObject({0}) found object type: {1}", nOid, _Object.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Finds iObject User with given Oid referenced from SiplacePro.
		/// This is typically implemented in an Kernel Object which holds collections pointing to Core objects (for example Placements of Machine)
		/// </summary>
		/// <param name="nOid">Oid of searched object</param>
		/// <returns>Object itself when found or IObject.NotFound if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Finds iObject User with given Oid referenced from SiplacePro.
		/// This is typically implemented in an Kernel Object which holds collections pointing to Core objects (for example Placements of Machine)
		/// </summary>
		/// <param name="nOid">Oid of searched object</param>
		/// <returns>Object itself when found or IObject.NotFound if not found</returns>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject _Object = null;

			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
			try
			{
				_Object = InternalFindObjectDeep(nOid);
				return _Object;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(_Object != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindObjectDeep({0}) found object type: {1}", nOid, _Object.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Collects the child ServerObjects with their hierarchy level
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only loaded objects are included</param>
		/// <param name="nHierarchyLevel">The level in hierarchy, typically number of recursion</param>
		/// <param name="dictServerObjects">Dictionary of ServerObjects with HierarchyLevel</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,  Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
	
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count is read in finally and includes entries the caller put in before the
				// call.
				Logger.DoLog("LeadCenteringPin[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Method for getting all child sub objects from complete sub tree. This includes all child sub objects (even further down)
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
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds IObject ServerObject with given ServerObjectId 
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Finds IObject ServerObject with given ServerObjectId 
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject _Object = null;

			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
			try
			{
				_Object = InternalFindServerObject(nServerObjectId);
				return _Object;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(_Object != null)
				{
					Logger.DoLog("LeadCenteringPin[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, _Object.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCenteringPin[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		/// <summary>
		/// Determines whether object with given OID is referenced itselft or in its hierarchy.
		/// </summary>
		/// <param name="nOid">Object's OID</param>
		/// <returns>true/false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Determines whether object with given OID is referenced itselft or in its hierarchy.
		/// </summary>
		/// <param name="nOid">Object's OID</param>
		/// <returns>true/false</returns>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			bool _bRet = false;

			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting LeadCenteringPin[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
			try
			{
				_bRet = InternalIsReferencedInHierarchy(nOid);
				return _bRet;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadCenteringPin[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, _bRet, OID_Long);
			}
		}
		#endregion

		#region Rolback handling

		/// <summary>
		/// Undo the specified operation.
		/// </summary>
		/// <param name="operation">The operation.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is undone; any further entries in it are
			// ignored here.
			UndoProperty _Property = operation[0];
			PropertyId _ePropertyId = _Property.Id;
			
			Object _Value = _Property.Value;

			switch (_ePropertyId)
			{
				case PropertyId.LeadCenteringPin_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + _ePropertyId.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + _Value + "].", "Undo");
					Object _Object_Length = _fieldLength;
					// The stored value must be a boxed double; any other type throws
					// InvalidCastException. Undo changes only the local field and makes no server
					// call.
					_fieldLength = (Double)_Value;
					// After the swap _Value holds the value that was replaced, so the same
					// operation could redo the change, but this method does not return it or put
					// it back into the operation.
					_Value = _Object_Length;
					break;
				case PropertyId.LeadCenteringPin_Width:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + _ePropertyId.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + _Value + "].", "Undo");
					Object _Object_Width = _fieldWidth;
					_fieldWidth = (Double)_Value;
					_Value = _Object_Width;
					break;
				case PropertyId.LeadCenteringPin_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + _ePropertyId.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + _Value + "].", "Undo");
					Object _Object_SizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (Double)_Value;
					_Value = _Object_SizeTolX;
					break;
				case PropertyId.LeadCenteringPin_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + _ePropertyId.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + _Value + "].", "Undo");
					Object _Object_SizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (Double)_Value;
					_Value = _Object_SizeTolY;
					break;
				case PropertyId.LeadCenteringPin_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + _ePropertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + _Value + "].", "Undo");
					Object _Object_Color = _fieldColor;
					// The stored undo value must be a boxed Color; a value of any other type
					// throws InvalidCastException here.
					_fieldColor = (Color)_Value;
					_Value = _Object_Color;
					break;
				default:
					_Value = OnCustomUndo(_ePropertyId, _Value);
					break;
			}
		}
		#endregion

		#region Internal navigation
		/// <summary>
		/// Internal FindObject method
		/// </summary>
		/// <param name="nOid">OID we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Internal FindObject method
		/// </summary>
		/// <param name="nOid">OID we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal FindObjectDeep method
		/// </summary>
		/// <param name="nOid">OID we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Internal FindObjectDeep method
		/// </summary>
		/// <param name="nOid">OID we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal FindServerObject method
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Internal FindServerObject method
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId we are looking for</param>
		/// <returns>IObject instance found or IObject.NotFound</returns>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// This object is not a server object itself, so the search always goes to the hook
				// and never returns this.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal GetChildServerObjects method
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> than only loaded objects are included in the result</param>
		/// <param name="nHierarchyLevel">The hierarchy level of parent. Needed for recursive calls.</param>
		/// <param name="dictServerObjects">the dictionary in which found serverObjects are returned</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,  Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised by one before children are collected, so direct children are
				// one level below this object.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal GetChildSubObjects method
		/// </summary>
		/// <param name="childObjects">List with found child sub objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added to the list before its children, so the list is ordered
				// parent first.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal IsReferencedInHierarchy method
		/// </summary>
		/// <returns>true if OID matches with a child object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Internal IsReferencedInHierarchy method
		/// </summary>
		/// <returns>true if OID matches with a child object</returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// A match on this object's own OID is enough; the hierarchy is searched only when
				// it does not match.
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCenteringPin.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
