/*
 * Client-side proxy for a fiducial sub-object held on a remote service. Each constructor, setter
 * and query forwards to an IFiducial channel taken from the session, and the private fields mirror
 * the server's values. Writes follow one pattern: optionally inside a TransactionScope and always
 * under LockObject, a retry loop probes liveness, calls the channel, records the old value with
 * RollbackManager, updates the field and commits. Data also comes in through LoadData (full
 * snapshots), ProcessUpdateNotification (per-property packets) and IUndo.Undo (restoring a
 * recorded value), which write the fields directly without calling the server. The type reference
 * is held as an OID in a Coupler and is turned into a FiducialType object only when first needed.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class Fiducial : NonServerObjectBase,
									IDeserializationCallback,
									IProxy,
									IUndo
	{
		/// <summary>
		/// Cached resolved type object. It is null either when no type is set or when the Coupler
		/// holds an OID that has not yet been resolved, so code must check _fieldTypeId.IsLoaded
		/// before treating null as meaning no type.
		/// </summary>
		private FiducialType _fieldType;
		/// <summary>
		/// Holds the OID of the referenced FiducialType and is what _fieldType is resolved from. It
		/// is readonly because only its OID is changed, through SetOID.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldAngle;
		/// <summary>
		/// The initial 1.5 matches the DefaultValue attribute on PositionTolerance and lies inside
		/// its 0.1 to 5.0 RangeValue. LoadData overwrites it once server data arrives.
		/// </summary>
		private double _fieldPositionTolerance = 1.5;
		/// <summary>
		/// Like the tolerance, this initial mode applies only until LoadData or an update
		/// notification supplies the server value.
		/// </summary>
		private FiducialPositionToleranceMode _fieldToleranceMode = FiducialPositionToleranceMode.UseFieldOfView;
		private bool _fieldOmit;
		
		/// <summary>
		/// Creates the fiducial on the server with initial values, using the session the base class
		/// supplies when no session is passed. Only non-null arguments are copied into the data
		/// contract, so a null leaves that field at the contract's own initial value. For example,
		/// dOffsetX 2.0 with dOffsetY null sends OffsetX 2.0 and leaves OffsetY untouched.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Fiducial(FiducialType objType, double? dOffsetX, double? dOffsetY, double? dAngle, bool? bOmit, double? dPositionTolerance, FiducialPositionToleranceMode? objToleranceMode) 
		{ 
			// The scope labels every log line written during construction, including those from
			// the retry helpers.
			using (new Log4NetRuntimeContextScope("Fiducial"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)"); 
				} 

				// The transaction scope wraps the server create so it joins the session's current
				// transaction. Commit is reached only if the loop ends without an exception
				// escaping.
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					// The counter is advanced only through the ref parameter of the
					// ReliableChannelHelper calls. A successful create breaks out of the loop at
					// once.
					int retryAttempts = 0;
					// LockObject stays held across the network call and every retry, so other
					// threads using this proxy wait for the whole round trip.
					lock(LockObject)
					{
						for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
						{
							try
							{
								// While the session is marked dead and not initializing, an
								// iteration only probes the service instead of calling it. Once
								// the probe marks it alive, the next iteration takes the else
								// branch. During initialization the call is tried even if the
								// service is not yet marked alive.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// check if alive or not
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{

									var data = new Contracts.Data.Business.Objects.Fiducial();
						
									// Each nullable argument is checked on its own, so any mix of
									// supplied and omitted values is allowed.
									if (objType != null) 
									{ 
										data.Type_Long = objType.OID_Long; 
									} 
									if (dOffsetX != null) 
									{ 
										data.OffsetX = (double) dOffsetX; 
									} 
									if (dOffsetY != null) 
									{ 
										data.OffsetY = (double) dOffsetY; 
									} 
									if (dAngle != null) 
									{ 
										data.Angle = (double) dAngle; 
									} 
									if (bOmit != null) 
									{ 
										data.Omit = (bool) bOmit; 
									} 
									if (dPositionTolerance != null) 
									{ 
										data.PositionTolerance = (double) dPositionTolerance; 
									} 
									if (objToleranceMode != null) 
									{ 
										data.ToleranceMode_Int = (int) objToleranceMode; 
									} 
								
									// The server returns the created object's data, including the
									// OID it assigned. LoadData copies all of it into the fields,
									// so the proxy reflects what the server stored rather than the
									// raw arguments.
									this.LoadData(this.GetChannel().CreateWithInitialData(data));
									// A successful call shows the service answers, so later
									// operations skip the liveness probe.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException exception)
							{
								// Connection failures go to the helper together with the retry
								// counter by reference. Any other exception type reaches the last
								// catch, is logged and rethrown, and ends the constructor without
								// a commit.
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode): Got exception!", Logger.LogLevel.Error, exception); 
								throw;
							}
						}
					}
					ts.Commit();
				}
			}		
			
		} 

		/// <summary>
		/// Same create-with-initial-values sequence as the obsolete overload, but the given session
		/// is handed to the base constructor, so this object's SessionInstance comes from that
		/// session.
		/// </summary>
		public Fiducial(FiducialType objType, double? dOffsetX, double? dOffsetY, double? dAngle, bool? bOmit, double? dPositionTolerance, FiducialPositionToleranceMode? objToleranceMode, Session session): base(session) 
		{ 
			using (new Log4NetRuntimeContextScope("Fiducial"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)"); 
				} 

				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int retryAttempts = 0;
					lock(LockObject)
					{
						for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// check if alive or not
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{

									var data = new Contracts.Data.Business.Objects.Fiducial();
						
									if (objType != null) 
									{ 
										data.Type_Long = objType.OID_Long; 
									} 
									if (dOffsetX != null) 
									{ 
										data.OffsetX = (double) dOffsetX; 
									} 
									if (dOffsetY != null) 
									{ 
										data.OffsetY = (double) dOffsetY; 
									} 
									if (dAngle != null) 
									{ 
										data.Angle = (double) dAngle; 
									} 
									if (bOmit != null) 
									{ 
										data.Omit = (bool) bOmit; 
									} 
									if (dPositionTolerance != null) 
									{ 
										data.PositionTolerance = (double) dPositionTolerance; 
									} 
									if (objToleranceMode != null) 
									{ 
										data.ToleranceMode_Int = (int) objToleranceMode; 
									} 
								
									this.LoadData(this.GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception); 
								throw;
							}
						}
					}
					ts.Commit();
				}
			}		
			
		} 

		/// <summary>
		/// Creates the fiducial with only type, offsets and angle, so Omit, PositionTolerance and
		/// ToleranceMode are not set in the contract. The liveness test below looks at
		/// IsServiceAlive alone, so a session that is initializing but not yet marked alive is
		/// probed rather than called. A successful call here does not set IsServiceAlive.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Fiducial(FiducialType objType, double? dOffsetX, double? dOffsetY, double? dAngle) 
		{ 
			using (new Log4NetRuntimeContextScope("Fiducial"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)"); 
				} 

				
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int retryAttempts = 0;
					lock(LockObject)
					{
						for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive)
								{
									// check if alive or not
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{

									var data = new Contracts.Data.Business.Objects.Fiducial();
						
									if (objType != null) 
									{ 
										data.Type_Long = objType.OID_Long; 
									} 
									if (dOffsetX != null) 
									{ 
										data.OffsetX = (double) dOffsetX; 
									} 
									if (dOffsetY != null) 
									{ 
										data.OffsetY = (double) dOffsetY; 
									} 
									if (dAngle != null) 
									{ 
										data.Angle = (double) dAngle; 
									} 
								
									this.LoadData(this.GetChannel().CreateWithInitialData(data));
									break;
								}
							}
							catch(CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle): Got exception!", Logger.LogLevel.Error, exception); 
								throw;
							}
						}
					}
					ts.Commit();
				}
			}		
			
		} 

		/// <summary>
		/// Session-bound counterpart of the four-value constructor, with the same liveness test on
		/// IsServiceAlive alone.
		/// </summary>
		public Fiducial(FiducialType objType, double? dOffsetX, double? dOffsetY, double? dAngle, Session session): base(session) 
		{ 
			using (new Log4NetRuntimeContextScope("Fiducial"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)"); 
				} 

				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int retryAttempts = 0;
					lock(LockObject)
					{
						for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive)
								{
									// check if alive or not
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{

									var data = new Contracts.Data.Business.Objects.Fiducial();
						
									if (objType != null) 
									{ 
										data.Type_Long = objType.OID_Long; 
									} 
									if (dOffsetX != null) 
									{ 
										data.OffsetX = (double) dOffsetX; 
									} 
									if (dOffsetY != null) 
									{ 
										data.OffsetY = (double) dOffsetY; 
									} 
									if (dAngle != null) 
									{ 
										data.Angle = (double) dAngle; 
									} 
								
									this.LoadData(this.GetChannel().CreateWithInitialData(data));
									break;
								}
							}
							catch(CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(Exception exception)
							{
								Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception); 
								throw;
							}
						}
					}
					ts.Commit();
				}
			}


		} 

		/// <summary>
		/// Degree view over the radian Angle property. The setter converts and then goes through
		/// Angle's setter, so it triggers the same unchanged-value check, server call and rollback
		/// record. The getter converts the cached radians back. Setting 90 stores 90 × DEGTORAD in
		/// Angle, and a later read returns RADTODEG times that stored value.
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0.0)]
		public double AngleDegrees
		{
			set
			{
				this.Angle = value * Globals.DEGTORAD; 
			}
			get
			{
				return Globals.RADTODEG * this.Angle; 
			}
		}

		/// <summary>
		/// Updates the cached offsets after SetOffset has written them to the server. No per-field
		/// rollback value is recorded. Instead the session is asked to reload this object on
		/// rollback, which restores both offsets from the server together.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
		{
			 this._fieldOffsetX = dX; 
			 this._fieldOffsetY = dY; 
			 this.SessionInstance.RequiresReloadOnRollback(this); 
		}
		

		#region IDeserializationCallback Methods

		/// <summary>
		/// Runs after binary deserialization. The object is bound to the session set aside for
		/// deserialization, resource objects are registered in that session's static cache under
		/// their OID, and parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// The null check skips cache registration when no session was attached by the call
			// above.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion

		/// <summary>
		/// Creates an empty fiducial on the server with no initial values and loads whatever the
		/// server returns. Unlike the value-taking constructors, this one opens no
		/// TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Fiducial() 
		{ 
			using (new Log4NetRuntimeContextScope("Fiducial()"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial()"); 
				} 

				int retryAttempts = 0;
				lock(LockObject)
				{
					for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// check if alive or not
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								this.LoadData(this.GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("Fiducial(): Got exception!", Logger.LogLevel.Error, exception); 
							throw;
						}
					}
				}
			}		
			
		} 

		/// <summary>
		/// Session-bound form of the empty create. Apart from the log scope name and the session
		/// passed to the base, the steps match the parameterless overload.
		/// </summary>
		public Fiducial(Session session): base(session) 
		{   
			using (new Log4NetRuntimeContextScope("Fiducial(ProxyArch.Session session)"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial()"); 
				} 

				int retryAttempts = 0;
				lock(LockObject)
				{
					for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// check if alive or not
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								this.LoadData(this.GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("Fiducial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception); 
							throw;
						}
					}
				}
			}		
			
		} 

		/// <summary>
		/// Wraps contract data that has already been fetched, with no server call. The steps run in
		/// this order: set the parent, copy the data, then register in the parent's sub-object
		/// cache.
		/// </summary>
		internal Fiducial(Contracts.Data.Business.Objects.Fiducial data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base(session)
		{		
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the previous constructor, but it also stores the association id under which the
		/// parent holds this object. OnUpdatedAssociation later sends that id to the server. The
		/// parent is set with different flags here.
		/// </summary>
		internal Fiducial(Contracts.Data.Business.Objects.Fiducial data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
		{		
			this.SetParent(parent, false, true);
			this.LoadData(data);
			_aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification with no server call. The object type is set
		/// explicitly, any update packets embedded in the notification are applied field by field,
		/// and only then is the object marked loaded.
		/// </summary>
		internal Fiducial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.Fiducial);
			// A create notification may carry no update. In that case the fields keep their
			// initial values: 1.5 tolerance, UseFieldOfView, zero offsets and angle, Omit false
			// and no type.
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);			
			}
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Creates a placeholder that is marked loaded and carries an association id but no data.
		/// Its fields stay at their initial values until a notification or reload fills them.
		/// </summary>
		internal Fiducial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.Fiducial);
			_aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point for the base class with a generic contract object. Anything that is not a
		/// fiducial contract is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var fid = data as Contracts.Data.Business.Objects.Fiducial;
			if (fid != null)
				this.LoadData(fid);
		}

		/// <summary>
		/// Copies a full server snapshot into this proxy under the lock. IsLoaded is cleared while
		/// the fields are written and set again only at the end, so it stays false if any step
		/// below throws.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.Fiducial data)
		{
			lock(LockObject)
			{
				// Resource objects are loaded only once. After the first load, further snapshots,
				// including those from Reload, are ignored for them.
				if (this.IsLoaded && this.IsResourceObject)
				{
					return;
				} 

				Logger.DoLog("Loading Fiducial with OID: {0}", data.OID_Long); 	

				this.IsLoaded = false;

				// A negative OID that has an entry in MapOids is replaced in the contract itself
				// before it is applied. For example, with MapOids mapping -3 to 120, data arriving
				// with OID -3 is stored and cached as 120.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				this.SetOid(data.OID_Long);
				
				base.LoadData(data);

				// Registers the object under the final OID, after the mapping and SetOid above, so
				// cache lookups use the mapped id.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				this._fieldOffsetX = data.OffsetX;
				this._fieldOffsetY = data.OffsetY;
				this._fieldAngle = data.Angle;
				this._fieldPositionTolerance = data.PositionTolerance;
				// The int is cast to the enum without a range check, so a value the enum does not
				// name is stored as it is.
				this._fieldToleranceMode = (FiducialPositionToleranceMode) data.ToleranceMode_Int;
				this._fieldOmit = data.Omit;
				// Only the OID is stored here. _fieldType is cleared next so the Type getter
				// re-resolves against the new OID instead of returning the object for the previous
				// one.
				this._fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				this._fieldType = null;

				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				this.UpdateObjectType(ObjectType.Fiducial);
				// Hook run with the raw contract before the object is flagged as loaded.
				OnLoadDataComplete(data);

				this.IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches a fresh snapshot by OID, parent id and server object id and passes it through
		/// LoadData. Because LoadData skips loaded resource objects, a reload leaves those
		/// unchanged. No TransactionScope is opened because nothing is written.
		/// </summary>
		public override void Reload()
		{ 
			using (new Log4NetRuntimeContextScope("Reload"))
            {
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial.Reload()"); 
				} 

				int retryAttempts = 0;
				lock(LockObject)
				{
					for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// check if alive or not
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								var data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								this.LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("Fiducial.Reload(): Got exception!", Logger.LogLevel.Error, exception); 
							throw;
						}
					}
				}
			}		
			
		} 
				
		/// <summary>
		/// Use TypeRef object property to maintain a connection to a live 'type' object.
		/// </summary>
		[Documentation("Use TypeRef object property to maintain a connection to a live 'type' object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType Type
		{
			// Resolves lazily. The first read after a load or a Coupler change turns the OID into
			// a FiducialType through ObjectInstanceHelper and caches it, and later reads return
			// the cached object. With no OID loaded it returns null.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType Type"))
				{
					try
					{
						if (_fieldType == null && _fieldTypeId.IsLoaded)
						{
							_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
						}
						return _fieldType;
					}
					catch (Exception exception)
					{
						Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, exception); 
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType Type"))
				{
					// The server call is skipped when the value equals the resolved object, or
					// when both the Coupler and the value are empty. Example: with no type set and
					// value null, the test is (true) && (false || false), so nothing happens. When
					// the Coupler is set but _fieldType is still unresolved (null), the first test
					// always passes, so assigning the same type still makes a call.
					if ((_fieldType == null || !_fieldType.Equals(value)) && (_fieldTypeId.IsLoaded || value != null))
					{
						// Checks the value against this object's session before any server call.
						this.ValidateObjectSessionInstances(value);
					
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock(LockObject)
								{
									for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
									{
										try
										{
											if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
											{
												// check if alive or not
												ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
											}
											else
											{
												if (value != null) 
												{
													// The server is updated first, then the Coupler,
													// then the rollback record of the old resolved
													// object, then the cache. If the channel call
													// throws, no local state has changed.
													GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long); 
													_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
													RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
													_fieldType = value; 
												} 
												else 
												{ 
													// Clearing sends null to the server and sets the
													// Coupler OID to 0, the same value Undo uses when it
													// restores a null type.
													GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null); 
													_fieldTypeId.SetOID(0, SessionInstance);
													RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
													_fieldType = null; 
												} 
												SessionInstance.IsServiceAlive = true;
												break;
											}
										}
										catch(CommunicationException exception)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
										}
										catch(SocketException exception)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
										}
										catch(Exception exception)
										{
											Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, exception); 
											throw;
										}
									}
								}
								ts.Commit();
							}
					}
				}
			}
		}
	        
		/// <summary>
		/// Offset X vector relative to the parent object in mm&apos;s.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Documentation("Offset X vector relative to the parent object in mm\'s.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetX
		{
			// Returns the cached value without a server round trip. The setter, SetOffset,
			// LoadData, update notifications and Undo keep it current.
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					// Equals stops unchanged values here, so no server call or rollback record is
					// made. For doubles this also treats 0.0 and -0.0 as equal, and NaN as equal
					// to NaN.
					if (_fieldOffsetX.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											// The old value is recorded for rollback only after
											// the server has accepted the new one, so a failed
											// call leaves neither a rollback entry nor a changed
											// field.
											RollbackManager.Set(_fieldOffsetX, PropertyId.Fiducial_OffsetX, this);
											_fieldOffsetX = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:double OffsetX: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}

        /// <summary>
        /// Same write path as OffsetX, but with its own PropertyId so rollback, undo and
        /// notifications address Y separately.
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine." +
                       "on ZENVERIX, OffsetX and OffsetY -- [0, 510]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					if (_fieldOffsetY.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldOffsetY, PropertyId.Fiducial_OffsetY, this);
											_fieldOffsetY = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:double OffsetY: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}
	        
		/// <summary>
		/// Angle as expressed in radians for offset purposes.
		/// </summary>
		[Documentation("Angle as expressed in radians for offset purposes.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double Angle
		{
			// Stored and sent in radians. AngleDegrees reads and writes this same value in
			// degrees.
			get
			{
				return _fieldAngle;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Angle"))
				{
					if (_fieldAngle.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldAngle, PropertyId.Fiducial_Angle, this);
											_fieldAngle = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:double Angle: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}
	        
		/// <summary>
		/// Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.
		/// </summary>
		[Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(1.5)]
		[RangeValue(0.1, 5.0)]
		public double PositionTolerance
		{
			// The RangeValue attribute states 0.1 to 5.0. This setter sends the value to the
			// server without checking it against that range.
			get
			{
				return _fieldPositionTolerance;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double PositionTolerance"))
				{
					if (_fieldPositionTolerance.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											GetChannel().set_PositionTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldPositionTolerance, PropertyId.Fiducial_PositionTolerance, this);
											_fieldPositionTolerance = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:double PositionTolerance: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}
	        
		/// <summary>
		/// Determines how the station will measure a fiducial: Default &quot;FieldOfView&quot;: the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to &quot;Limited&quot;. In case position of fiducial is very inaccurate, the mode can be switched to &quot;Allow multiple measurement&quot;. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.
		/// </summary>
		[Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will " +
			"perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case " +
			"there are other interfering structures near to the fiducial on the PCB it is possible to reduce the " +
			"tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, " +
			"the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station " +
			"software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(FiducialPositionToleranceMode.UseFieldOfView)]
		public FiducialPositionToleranceMode ToleranceMode
		{
			get
			{
				return _fieldToleranceMode;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode"))
				{
					if (_fieldToleranceMode.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											// The enum is sent as its int value, matching
											// ToleranceMode_Int in the data contract.
											GetChannel().set_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
											RollbackManager.Set(_fieldToleranceMode, PropertyId.Fiducial_ToleranceMode, this);
											_fieldToleranceMode = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}
	        
		/// <summary>
		/// True if the object will be skipped during placement process.  Default: False
		/// </summary>
		[Documentation("True if the object will be skipped during placement process.  Default: False")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool Omit
		{
			// Cached flag, maintained the same way as the offsets and sent through set_Omit_Long
			// when changed.
			get
			{
				return _fieldOmit;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool Omit"))
				{
					if (_fieldOmit.Equals(value))
						return;

					
						using (TransactionScope ts = new TransactionScope(this.SessionInstance))
						{
							int retryAttempts = 0;
							lock(LockObject)
							{
								for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
								{
									try
									{
										if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											// check if alive or not
											ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
										}
										else
										{
											GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldOmit, PropertyId.Fiducial_Omit, this);
											_fieldOmit = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
									}
									catch(CommunicationException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(SocketException exception)
									{
										ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
									}
									catch(Exception exception)
									{
										Logger.DoLog("Fiducial:bool Omit: Got exception!", Logger.LogLevel.Error, exception); 
										throw;
									}
								}
							}
							ts.Commit();
						}
				}
			}
		}
	        
		/// <summary>
		/// Reads both offsets from the server instead of from the cached fields, and does not
		/// update the cache. The out parameters are assigned zero up front because C# requires out
		/// values to be set on every path.
		/// </summary>
		public void GetOffset(out double pdX, out double pdY)
		{ 
			using (new Log4NetRuntimeContextScope("GetOffset_Long"))
			{

			try
			{
				double pdXTemp = 0;
				double pdYTemp = 0;

				pdX = 0;
				pdY = 0;

				int retryAttempts = 0;
				lock(LockObject)
				{
					// The inner try has no catch-all. Exceptions other than the two communication
					// types reach the outer handler, which logs and rethrows.
					for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// check if alive or not
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out pdXTemp, out pdYTemp);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
					}
				}

				// The channel already returns doubles, so these casts only copy the temporaries
				// into the out parameters.
				pdX = (double) pdXTemp;
				pdY = (double) pdYTemp;
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.GetOffset(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
			}
		} 

		/// <summary>
		/// Writes both offsets in one server call inside a transaction, then updates the cache
		/// through OnSetOffsetBusinessRuleCheck. Unlike the OffsetX and OffsetY setters, it has no
		/// unchanged-value check and records no per-property rollback value.
		/// </summary>
		public void SetOffset(double dX, double dY)
		{ 
			using (new Log4NetRuntimeContextScope("SetOffset_Long"))
			{

			try
			{
				var dXTemp = (double) dX;
				var dYTemp = (double) dY;

				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int retryAttempts = 0;
					lock(LockObject)
					{
						for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// check if alive or not
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dXTemp, dYTemp);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
							catch(SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
							}
						}
					}
					ts.Commit();
				}
				// Runs after the transaction commits, so the cached offsets change only once the
				// server write is committed.
				this.OnSetOffsetBusinessRuleCheck(dX, dY); 
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.SetOffset(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
			}
		} 
        

		#region OnUpdateAssociation Methods

		/// <summary>
		/// Tells the server that the association under which this object is held has changed,
		/// sending _aid as an int. It has its own retry loop but no transaction scope.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial.OnUpdatedAssociation()"); 
				} 

				int retryAttempts = 0;
				lock(LockObject)
				{
					for(;retryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// check if alive or not
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("Fiducial.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception); 
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region IProxy Methods
		/// <summary>
		/// Looks the channel up from SessionManager on every call by interface name and session,
		/// instead of holding one in a field.
		/// </summary>
		private IFiducial GetChannel()
		{
			return SessionManager.GetChannel<IFiducial>("IFiducial", SessionInstance);
		}

		/// <summary>
		/// Exposes the channel for callers working through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Notification Methods	

		/// <summary>
		/// Every association id falls to the default branch, so each create notification goes to
		/// the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch((AssociationId) notificationCreate.AID_Int)
			{
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// Delete handling is left entirely to the custom hook, whose result is returned as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order, passing the packet's version along with the new value. No
		/// server call or rollback record is made. Property ids not listed go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.Fiducial_TypeRef:
							// The cast unboxes NewValue, so it must hold exactly a long. A boxed
							// int, for example, throws InvalidCastException. Both the cached
							// object and the Coupler are passed so the reference can be updated
							// together.
							SetVersionAndUpdateReference(PropertyId.Fiducial_TypeRef, version, ref _fieldType, _fieldTypeId, (long) packet.NewValue);
							break;
					case PropertyId.Fiducial_OffsetX:
							SetVersionAndUpdate(PropertyId.Fiducial_OffsetX, version, ref _fieldOffsetX, (double) packet.NewValue);
							break;
					case PropertyId.Fiducial_OffsetY:
							SetVersionAndUpdate(PropertyId.Fiducial_OffsetY, version, ref _fieldOffsetY, (double) packet.NewValue);
							break;
					case PropertyId.Fiducial_Angle:
							SetVersionAndUpdate(PropertyId.Fiducial_Angle, version, ref _fieldAngle, (double) packet.NewValue);
							break;
					case PropertyId.Fiducial_PositionTolerance:
							SetVersionAndUpdate(PropertyId.Fiducial_PositionTolerance, version, ref _fieldPositionTolerance, (double) packet.NewValue);
							break;
					case PropertyId.Fiducial_ToleranceMode:
							// Unboxing to the enum accepts a boxed enum or a boxed int, because
							// only the underlying type has to match.
							SetVersionAndUpdate(PropertyId.Fiducial_ToleranceMode, version, ref _fieldToleranceMode, (FiducialPositionToleranceMode) packet.NewValue);
							break;
					case PropertyId.Fiducial_Omit:
							SetVersionAndUpdate(PropertyId.Fiducial_Omit, version, ref _fieldOmit, (bool) packet.NewValue);
							break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion		
		
		#region Internal IObject Methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// An int OID widens to long without loss, so this overload behaves exactly like the
			// long one.
			return this.FindObject((long) nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown, and in that case it reports that nothing was found.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject objFound = null;
			
			if (Logger.IsDebugEnabled) 
			{ 
				Logger.DoLog("Starting Fiducial[{1}]:FindObject({0})", nOid, this.OID_Long);
			} 

			try
			{
				objFound = InternalFindObject(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.FindObject(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("Fiducial[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long); 
				}
				else
				{
					Logger.DoLog("Fiducial[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long); 
				}
			}
			
			return objFound;
		}
		
		/// <hidden/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Logging wrapper for the deep search. Like the search it wraps, it can resolve and create
		/// the FiducialType proxy as a side effect.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject objFound = null;
			
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
				} 

				try
				{
					objFound = InternalFindObjectDeep(nOid);
				}
				catch(Exception exception)
				{
					Logger.DoLog("Fiducial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception); 
					throw;
				}
				finally
				{
					if (objFound != null)
					{
						Logger.DoLog("Fiducial[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long);
					}
					else
					{
						Logger.DoLog("Fiducial[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long); 
					}
				}
			
				return objFound;
			}
		}
		
		/// <summary>
		/// Logging wrapper around the recursive collection. The null check sits before the try, so
		/// the finally block, which reads dictServerObjects.Count, does not run with a null
		/// dictionary.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
				} 

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch(Exception exception)
				{
					Logger.DoLog("Fiducial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception); 
					throw;
				}
				finally
				{ 
					Logger.DoLog("Fiducial[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The argument is checked before delegating, so the internal method can add to the
			// list without its own check.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper for InternalFindServerObject, with the same finally-block reporting as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objFound = null;
			
			if (Logger.IsDebugEnabled) 
			{ 
				Logger.DoLog("Starting Fiducial[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			} 

			try
			{
				objFound = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("Fiducial[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.OID_Long); 
				}
				else
				{
					Logger.DoLog("Fiducial[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long); 
				}
			}
			
			return objFound;
		}

		/// <hidden/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Logging wrapper for InternalIsReferencedInHierarchy. The finally block reports false if
		/// the check throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bIsRefrencedInHierarchy = false;
			
				if (Logger.IsDebugEnabled) 
				{ 
					Logger.DoLog("Starting Fiducial[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				} 

				try
				{
					bIsRefrencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception exception)
				{
					Logger.DoLog("Fiducial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception); 
					throw;
				}
				finally
				{
					Logger.DoLog("Fiducial[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsRefrencedInHierarchy, this.OID_Long);
				}
			
				return bIsRefrencedInHierarchy;
			}
		}
		#endregion

		#region Class Specific Methods

		/// <summary>
		/// Reverts one property to the value RollbackManager recorded, writing the field directly
		/// with no server call. For the type reference, the Coupler OID is updated to match, or set
		/// to 0 when the old value was null, and the cached object is replaced so the getter does
		/// not resolve it again.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var undoProperty = operation[0]; // Currently operations are still only a list with one property so item [0] default.

			var id = undoProperty.Id;
			object origValue = undoProperty.Value;

			switch (id)
			{
				case PropertyId.Fiducial_TypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldType + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldType;
						// The recorded value is the previously resolved object, which may be null
						// even if an OID was set but never resolved. In that case the Coupler is
						// reset to 0.
						_fieldType = (FiducialType) origValue;
						if (_fieldType != null)
							_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
						else
							_fieldTypeId.SetOID(0, SessionInstance);

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldOffsetX;
						_fieldOffsetX = (double) origValue;

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldOffsetY;
						_fieldOffsetY = (double) origValue;

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldAngle;
						_fieldAngle = (double) origValue;

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_PositionTolerance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldPositionTolerance + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldPositionTolerance;
						_fieldPositionTolerance = (double) origValue;

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_ToleranceMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldToleranceMode + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldToleranceMode;
						_fieldToleranceMode = (FiducialPositionToleranceMode) origValue;

						origValue = origVal;
					}
					break;
				case PropertyId.Fiducial_Omit:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + 
												id + "] Value ] [" + _fieldOmit + "] Orig Value = [" + 
												origValue + "].", "Undo");
					{
						var origVal = _fieldOmit;
						_fieldOmit = (bool) origValue;

						origValue = origVal;
					}
					break;
				default:
					// Property ids not handled here go to the custom undo hook.
					origValue = this.OnCustomUndo(id, origValue);
					break;
			}
		}

		/// <hidden/>

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Matches only this object by OID and then defers to the hook. The type reference is not
		/// searched here, unlike in the deep variant.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}
		
		/// <hidden/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Checks this object first, then resolves the type reference if needed and searches it and
		/// its own hierarchy, and finally asks the hook. A search can therefore create the
		/// FiducialType proxy.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objFound = null;

				if(OID_Long == nOid)
					return this;

				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null) 
					 { 
					if(_fieldType.OID_Long == nOid)
						return _fieldType;

					objFound = ((InternalIObject) _fieldType).InternalFindObjectDeep(nOid);

					if(objFound != null)
						return objFound;
					 } 
				objFound = OnInternalFindObjectDeep(nOid);

				return objFound;
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}

		/// <hidden/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long) nServerObjectId);
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Compares the Coupler's OID directly, so no resolution is needed to test for a
				// match. The object is created only on a match.
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType; 
				}

				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}

		/// <summary>
		/// Collects the server objects reachable from this fiducial, each keyed with the hierarchy
		/// depth where it was first seen. Example: called with level 2, the type is recorded at
		/// level 3. If it is already in the dictionary it keeps its earlier level, but its children
		/// are still walked at level 3. With bOnlyIncludeLoaded true, an unresolved type is skipped
		/// rather than created.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel = nHierarchyLevel + 1;

				if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null && _fieldType.IsServerObject )
				{
					if (!dictServerObjects.ContainsKey(_fieldType))
					{
						dictServerObjects.Add(_fieldType, nHierarchyLevel);
					}
					((InternalIObject) _fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the incremented level, so anything it adds sits at the same
				// depth as the type reference.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}

		/// <summary>
		/// Adds this object itself, then lets the hook add more. The list is not checked for
		/// duplicates.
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
				Logger.DoLog("Fiducial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}
		
		/// <hidden/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Only an already resolved _fieldType is inspected. An OID that is held in the Coupler but
		/// not yet resolved is not checked here and is left to the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
					return true;

				if (_fieldType != null) 
					 { 
					if(_fieldType.OID_Long == nOid)
						return true;

					if(((InternalIObject) _fieldType).InternalIsReferencedInHierarchy(nOid))
						return true;
					 } 
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("Fiducial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception); 
				throw;
			}
		}
		#endregion
	}
}
