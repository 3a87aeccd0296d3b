#pragma warning disable 1591
using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Lists;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Mappings;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
#region Namespace-level Using-statements
using System.Drawing;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable so whole object graphs can be copied; after deserialization,
	/// IDeserializationCallback re-attaches the instance to a session and to its parents.
	/// </summary>
	[Serializable()]
	public sealed class BodyPolygon: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private Fields
		/// <summary>
		/// Stays null until LoadData or one of the notification or association constructors creates
		/// it, which is why every lookup method below checks it for null before using it.
		/// </summary>
		private ListProxy<PolygonPoint> _fieldPolygonPoints;
		/// <summary>
		/// Holds the angle in the same unit the server uses; AngleDegrees converts from it on each
		/// read and converts back to it on each write.
		/// </summary>
		private double _fieldAngle;
		/// <summary>
		/// Holds default(Color) until LoadData, a server update packet or the setter assigns a real
		/// value.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// Starts at -1, which matches the Reflectivity property's DefaultValue and the lower end
		/// of its RangeValue(-1,100).
		/// </summary>
		private int _fieldReflectivity = -1;
		/// <summary>
		/// Starts at 1, which matches the Height property's DefaultValue(1) and lies inside its
		/// RangeValue(0,300).
		/// </summary>
		private double _fieldHeight = 1d;
		#endregion

		#region Public and Internal Constructors
		/// <summary>
		/// Creates a new server object with optional initial values through the base class's
		/// default session. A null argument leaves that member at the data contract's own default.
		/// The server's reply, not the arguments, is loaded into the fields, so any value the
		/// server changes on creation is what the proxy ends up holding.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyPolygon(double? dAngle, Color? objColor, int? nReflectivity, double? dHeight)
		{
		    // Scopes log output to the name "BodyPolygon" for the whole constructor and disposes
		    // the scope on exit, even when an exception is thrown.
		    using(new Log4NetRuntimeContextScope("BodyPolygon"))
		    {
		        /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)"); 
		        // Commit is reached only when the retry loop ends without a rethrown exception; an
		        // exception leaves the scope through Dispose without a Commit.
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
		            // Counts attempts; only ForceCheckAlive and HandleCommunicationError change
		            // it, through their ref parameter, so this loop never advances it by itself.
		            int retry = 0;
			        // Serializes this creation with every other remote call and LoadData on the
			        // same object, since all of them lock the same LockObject.
			        lock(LockObject)
			        {
		            // The loop stops on a successful call (break), on an exception that is
		            // rethrown, or once retry reaches MaxNumberOfRetryAttempts.
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    // A dead session is checked again before any work; while the session
		                    // is still initializing, the call goes ahead even if IsServiceAlive is
		                    // false.
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
                                // Builds the creation request from the contract type, which has
                                // the same short name as this proxy and so has to be written with
                                // its full namespace.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon bodyPolygonData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon();
                                // Each if guards only the assignment on the following line. For
                                // example, dAngle = 0.5 with objColor = null sets Angle to 0.5 and
                                // leaves Color at the contract default.
                                if (dAngle != null)
                                    bodyPolygonData.Angle = dAngle.Value;  if (objColor != null)
                                    bodyPolygonData.Color = objColor.Value;  if (nReflectivity != null)
                                    bodyPolygonData.Reflectivity = nReflectivity.Value;  if (dHeight != null)
                                    bodyPolygonData.Height = dHeight.Value; 

                                // MasterDataMethod
                                LoadData(GetChannel().CreateWithInitialData(bodyPolygonData));
		                        // Any successful round trip marks the session alive, so later
		                        // calls skip ForceCheckAlive.
		                        SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop at once; without this break the object
                                // would be created again on every remaining attempt.
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    // Communication and socket failures do not end the loop;
		                    // HandleCommunicationError decides how far retry advances before the
		                    // next attempt.
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            // Any other exception is logged and rethrown unchanged, which also
				            // skips transactionScope.Commit.
				            Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight): Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
			        // Runs only after the lock has been released.
			        transactionScope.Commit();
		        }
		    }
		}

		/// <summary>
		/// Behaves the same as the obsolete constructor above, except that the caller supplies the
		/// session, which base(session) stores before SessionInstance is first read.
		/// </summary>
		public BodyPolygon(double? dAngle, Color? objColor, int? nReflectivity, double? dHeight, Session session):base(session)
		{
		    using(new Log4NetRuntimeContextScope("BodyPolygon"))
		    {
		        /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)"); 
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
		            int retry = 0;
			        lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon bodyPolygonData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon();
                                if (dAngle != null)
                                    bodyPolygonData.Angle = dAngle.Value;  if (objColor != null)
                                    bodyPolygonData.Color = objColor.Value;  if (nReflectivity != null)
                                    bodyPolygonData.Reflectivity = nReflectivity.Value;  if (dHeight != null)
                                    bodyPolygonData.Height = dHeight.Value; 

                                // MasterDataMethod
                                LoadData(GetChannel().CreateWithInitialData(bodyPolygonData));
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
			        transactionScope.Commit();
		        }
		    }
		}
		#endregion

		#region Public Properties

		#region AngleDegrees

		/// <summary>
		/// Reads and writes go through Angle, so a write here also makes the server call, records a
		/// rollback entry and honours the equality shortcut of the Angle setter.
		/// </summary>
		[DefaultValue(0d)]
		[Documentation("Assign the angle of rotation (degrees)")]
		public double AngleDegrees
		{
			// Scales the stored Angle by Globals.RADTODEG on every read; no converted value is
			// cached.
			get {return Globals.RADTODEG * Angle;}
			// Scales the incoming value by Globals.DEGTORAD and assigns it to Angle instead of the
			// field, so the server is updated as well.
			set {Angle = value * Globals.DEGTORAD;}
		}
		#endregion
		#endregion

		#region Public Property Attributes
		#endregion

		#region Private Business Rule Methods

		/// <summary>
		/// Called by SetCenter once its transaction has committed, so that BusinessRuleReload sees
		/// the server's recentered state.
		/// </summary>
		private void OnSetCenterBusinessRuleCheck()
		{
// Defers to the base class to refresh whatever the server may have changed as a side effect of
// SetCenter.
BusinessRuleReload();
		}
		#endregion

		#region Deserialization Handling

		/// <summary>
		/// Serialization restores the fields but no session, so the instance is first bound to the
		/// session that is being set up for deserialization.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by OID_Long; a
			// missing session skips this registration.
			if (_session != null && IsResourceObject)
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Static Public MasterDataMethods

		#endregion

		#region Internal Constructors
		/// <summary>
		/// Creates an empty server object through the default session. Unlike the constructors that
		/// take initial values, no TransactionScope wraps this call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyPolygon()
		{
		    // Uses "BodyPolygon()" as its log scope name, which sets it apart from the overloads
		    // that take initial values.
		    using(new Log4NetRuntimeContextScope("BodyPolygon()"))
		    {
		        /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon()"); 
		        // Same retry pattern as the creating constructors above, but Create() takes no
		        // initial data, so every member comes from the server's defaults.
		        int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
		                        // CreationMethod
		                        LoadData(GetChannel().Create());
		                        // Set only after LoadData has finished with the server's reply.
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon(): Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
		    }
		}

		/// <summary>
		/// The session-aware form of the parameterless constructor, to be used when more than one
		/// session exists.
		/// </summary>
		public BodyPolygon(Session session):base(session)
		{
		    // Logs under its own scope name, although the debug message on the next line is the
		    // same text as the parameterless form's.
		    using(new Log4NetRuntimeContextScope("BodyPolygon(ProxyArch.Session session)"))
		    {
		        /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon()"); 
		        // Follows the same retry rules as the other constructors: only the helpers advance
		        // retry, and a successful Create breaks out.
		        int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
		                        // CreationMethod
		                        LoadData(GetChannel().Create());
		                        // A successful Create marks the session alive for later calls.
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
		    }
		}

		/// <summary>
		/// Wraps data that already came from the server, for example as a child of another object,
		/// so no server call is made. The parent is set before LoadData so that loading runs with
		/// its parent in place.
		/// </summary>
		internal BodyPolygon(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, Session session):base(session)
		{
			// Passes true as the first flag, where the association-based constructors pass false;
			// no association id is stored here.
			SetParent(parent, true, true);
			LoadData(data);
			// Registered only after loading, so the cache entry already carries the final OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the constructor above, except that the association id is stored after loading,
		/// in _aid, which OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal BodyPolygon(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, AssociationId aid, Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a server create notification instead of a data contract, so
		/// LoadData never runs and the point list starts empty.
		/// </summary>
		internal BodyPolygon(IObject parent, NotificationCreateSubObject notificationCreate, Session session):base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// Sets the object type before any update packet is applied.
			UpdateObjectType(ObjectType.BodyPolygon);
			// An update bundled with the notification is applied before the point list exists, so
			// it is limited to the scalar fields handled in ProcessUpdateNotification and to the
			// custom hook.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// Built with the BodyPolygon_m_spPolygonPoints association and wired to the five
			// handlers, so that later local edits to the list are sent to the server.
			_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
			_fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
			_fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
			_fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
			_fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
			// Marked loaded by hand, since LoadData, which normally sets this flag, is skipped.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty proxy for a known association without any server call; the point list
		/// is wired the same way as in the notification constructor.
		/// </summary>
		internal BodyPolygon(IObject parent, AssociationId aid, Session session):base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyPolygon);
			_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
			_fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
			_fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
			_fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
			_fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
			_aid = aid;
			// Marked loaded even though no server data was read, so the scalar fields keep their
			// initializer values until an update arrives.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region Internal Methods
		/// <summary>
		/// Accepts the general base contract and loads it only when it is really a body polygon
		/// contract; any other type, or null, is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon;
		    if (objectData != null)
		        LoadData(objectData);
		}

		/// <summary>
		/// Copies a server snapshot into this proxy and its point list while holding LockObject. A
		/// resource object that is already loaded is never loaded again, so Reload cannot refresh
		/// it.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon data)
		{
			lock(LockObject)
			{
			// Resource objects are loaded once; every later call returns here without reading
			// data.
			if (IsLoaded && IsResourceObject)
				return;
			Logger.DoLog("Loading BodyPolygon with OID: {0}", data.OID_Long);
			// Cleared for the whole load, so if an exception occurs part-way the object is left
			// marked as not loaded.
			IsLoaded = false;
			// A negative OID that the session has mapped is swapped for its mapped value, and the
			// data object itself is changed. For example, OID -5 with MapOids[-5] = 1234 becomes
			// 1234 before SetOid; a negative OID without an entry stays as it is.
			if( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			SetOid(data.OID_Long);
			base.LoadData(data);
			// Registers this proxy as a newly created non-server object under the OID fixed just
			// above.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
			// Scalars are taken straight from the snapshot, with no rollback entry and no version
			// check, unlike setters and update packets.
			_fieldAngle = data.Angle;
			_fieldColor = data.Color;
			_fieldReflectivity = data.Reflectivity;
			_fieldHeight = data.Height;
			// The first load builds the list and fills it; later loads reconcile the existing list
			// with the snapshot in the else-if branch further down.
			if (_fieldPolygonPoints == null)
			{
				// A resource object's list has no association id and no event handlers, so edits
				// to it are never sent to the server.
				if (IsResourceObject)
					_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, false, false);
				else
				{
					// A normal object's list is tied to the BodyPolygon_m_spPolygonPoints
					// association, and its five events send each edit to the server through the
					// handlers below.
					_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
					_fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
					_fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
					_fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
					_fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
					_fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
				}
// A null point array on the first load leaves the new list empty; each point that is present is
// looked up or created as a proxy, with the list as its owner, and then added through AddInternal.
if (data.PolygonPoints != null)
	foreach (var element in data.PolygonPoints)
	{
		PolygonPoint polygonPointsNewObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, element, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);
		_fieldPolygonPoints.AddInternal(polygonPointsNewObject);
	}
					}
					else if (data.PolygonPoints != null)
					{
						// Maps snapshot positions to proxies that already exist in the list, so
						// they can be reused and not recreated.
						Dictionary<long, PolygonPoint> newDataIdxs = CollectionHelper.GetNewIndexesAndObjects(_fieldPolygonPoints, data.PolygonPoints);
						// Collects the points in the snapshot's order; SyncInternal then makes the
						// list match this order.
						List<PolygonPoint> newCollection = new List<PolygonPoint>(data.PolygonPoints.Count);
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint element in data.PolygonPoints)
						{
							PolygonPoint polygonPointsNewObject = null;
							// For example, with three incoming points and keys 0 and 2 in the map,
							// positions 0 and 2 reuse their existing proxies and refresh them
							// through LoadData, while position 1 is fetched or created through
							// GetOrCreateNonserver.
							if (newDataIdxs.ContainsKey(index))
							{
								polygonPointsNewObject = newDataIdxs[index];
								polygonPointsNewObject.LoadData(element);
							}
							else
							    polygonPointsNewObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, element, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);

							newCollection.Add(polygonPointsNewObject);
							index++;
						}
						// Syncs without going through the public path, so the list's change events
						// are not expected to send these changes back to the server.
						_fieldPolygonPoints.SyncInternal(newCollection);
					}
					else
						_fieldPolygonPoints.ClearInternal();
			// Resource objects are also added to the static cache, the same cache used after
			// deserialization.
			if (IsResourceObject)
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
			UpdateObjectType(ObjectType.BodyPolygon);
			// Passes the snapshot to the completion hook before the object is marked loaded again.
			OnLoadDataComplete(data);
			IsLoaded = true;

			}
		}
		#endregion

		#region Public Proxy Methods
		/// <summary>
		/// Fetches a new snapshot by OID, parent id and server object id and passes it to LoadData;
		/// for a resource object that is already loaded, LoadData ignores it.
		/// </summary>
		public override void Reload()
		{
		    using(new Log4NetRuntimeContextScope("Reload"))
		    {
		        /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon.Reload()"); 
		        // Retries under the same rules as the constructors; no TransactionScope is used
		        // because nothing is written.
		        int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
		                        // Identifies the object to the server by all three ids, the same
		                        // triple that every other channel call in this class sends.
		                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon bodyPolygonData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
		                        LoadData(bodyPolygonData);
		                        // Set only after the snapshot has been loaded without an
		                        // exception.
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
		        }
		    }
		}
		#endregion
		#region Private Proxy ListChange Events
		/// <summary>
		/// Runs when an item is added to a non-resource point list and sends the item's OID to the
		/// server. There is no retry loop here, so a communication failure goes straight to the
		/// caller without a Commit. It always returns -1.
		/// </summary>
		private long OnPolygonPointsAdding(Object sender,ListChangeArgs args)
		{
		    using(new Log4NetRuntimeContextScope("OnPolygonPointsAdding"))
		    {
		        long result = -1;
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
			        // Checks the added item's session before the lock and before the server call,
			        // so an item from a different session stops the add before anything is sent.
			        ValidateObjectSessionInstances(args.Item);
			        lock(LockObject)
			        {
				        // The cast requires that every item in this list is a PolygonPoint.
				        GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PolygonPoint)args.Item).OID_Long);
			        }
			        transactionScope.Commit();
		        }
		        return result;
		    }
		}

		/// <summary>
		/// Sends a position, not an OID: the index comes from PolygonPoints.IndexOf at the moment
		/// the event fires, so the local order and the server order must match for the right point
		/// to be removed.
		/// </summary>
		private long OnPolygonPointsRemoving(Object sender,ListChangeArgs args)
		{
		    using(new Log4NetRuntimeContextScope("OnPolygonPointsRemoving"))
		    {
		        long result = -1;
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
			        lock(LockObject)
			        {
				        GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf((PolygonPoint)args.Item));
			        }
			        transactionScope.Commit();
		        }
		        return result;
		    }
		}

		/// <summary>
		/// Asks the server to clear the whole point list; the event arguments are not read. Like
		/// the other handlers, it has no retry loop and returns -1.
		/// </summary>
		private long OnPolygonPointsClearing(Object sender,ListChangeArgs args)
		{
		    using(new Log4NetRuntimeContextScope("OnPolygonPointsClearing"))
		    {
		        long result = -1;
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
			        lock(LockObject)
			        {
				        GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
			        }
			        transactionScope.Commit();
		        }
		        return result;
		    }
		}

		/// <summary>
		/// Sends Value1 and Value2 from the event arguments to the server as they are, as the two
		/// positions to swap.
		/// </summary>
		private long OnPolygonPointsSwapping(Object sender,ListChangeArgs args)
		{
		    using(new Log4NetRuntimeContextScope("OnPolygonPointsSwapping"))
		    {
		        long result = -1;
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
			        lock(LockObject)
			        {
				        GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
			        }
			        transactionScope.Commit();
		        }
		        return result;
		    }
		}

		/// <summary>
		/// Sends Value1 and Value2 to the server as they are for a move; as with a swap, it is the
		/// list event that fills in their meaning.
		/// </summary>
		private long OnPolygonPointsMoving(Object sender,ListChangeArgs args)
		{
		    using(new Log4NetRuntimeContextScope("OnPolygonPointsMoving"))
		    {
		        long result = -1;
		        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
		        {
			        lock(LockObject)
			        {
				        GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
			        }
			        transactionScope.Commit();
		        }
		        return result;
		    }
		}

		#endregion

#region Properties

		/// <summary>
		/// Exposes the live list; edits made through it on a non-resource object reach the server
		/// through the handlers above.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Documentation("Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.")]
		[CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PolygonPointCollection_Token1)]
		public ListProxy<PolygonPoint> PolygonPoints
		{
			// Returns null until a load or an association or notification constructor has created
			// the list.
			get
			{
				return _fieldPolygonPoints;
			}
		}

		/// <summary>
		/// Reading returns the cached value with no server call; writing goes to the server first
		/// and updates the cache only after the server has accepted it.
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
		public double Angle
		{
			get
			{
				return _fieldAngle;
			}
			set
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("set_double Angle")) {
                // Uses double.Equals, so writing the current value, or NaN when NaN is already
                // stored, makes no server call.
                if (_fieldAngle.Equals(value))
                    return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
                    int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
					            // The server is updated before anything local changes, so if this
					            // throws, both the field and the rollback log stay as they were.
					            GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, ((Double)value));
					            // Records the old value boxed as Double, the type that IUndo.Undo
					            // casts it back to.
					            RollbackManager.Set((Double)_fieldAngle,PropertyId.BodyPolygon_Angle,this);
					            _fieldAngle = (Double)value;
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:double Angle: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
					// Committed only after a successful write or once the retries run out; a
					// rethrown exception skips it.
					transactionScope.Commit();
				}
                }/* debug system */
			}
		}

		/// <summary>
		/// Reading is served from the cache; writing follows the same order as Angle: server, then
		/// rollback entry, then field.
		/// </summary>
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("set_System.Drawing.Color Color")) {
                // Uses System.Drawing.Color equality, which compares name and state as well as
                // ARGB, so Color.Red and Color.FromArgb(255, 255, 0, 0) count as different and
                // still cause a server call.
                if (_fieldColor.Equals(value))
                    return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
                    int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
					            // Sends the Color value itself; the other setters cast their value
					            // to a primitive type first.
					            GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
					            // Stores the old color boxed as Color, which matches the cast in
					            // IUndo.Undo.
					            RollbackManager.Set((Color)_fieldColor,PropertyId.BodyPolygon_Color,this);
					            _fieldColor = (Color)value;
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
					transactionScope.Commit();
				}
                }/* debug system */
			}
		}

		/// <summary>
		/// Caches the value like the other primitives; the range attribute only describes the
		/// value, and the setter sends whatever it is given.
		/// </summary>
		[DefaultValue(-1)]
		[RangeValue(-1,100)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		public int Reflectivity
		{
			get
			{
				return _fieldReflectivity;
			}
			set
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("set_int Reflectivity")) {
                // Writing the current value returns early, with no server call and no rollback
                // entry.
                if (_fieldReflectivity.Equals(value))
                    return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
                    int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
					            // Sends the new value before the old one is recorded, so a failed
					            // call leaves the rollback log unchanged.
					            GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, ((Int32)value));
					            // Stored boxed as Int32, so that the cast in IUndo.Undo succeeds.
					            RollbackManager.Set((Int32)_fieldReflectivity,PropertyId.BodyPolygon_Reflectivity,this);
					            _fieldReflectivity = (Int32)value;
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:int Reflectivity: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
					transactionScope.Commit();
				}
                }/* debug system */
			}
		}

		/// <summary>
		/// The height is cached locally; the setter sends the new value to the server before
		/// changing the field.
		/// </summary>
		[DefaultValue(1)]
		[RangeValue(0,300)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Height of specified object in mm's.")]
		public double Height
		{
			get
			{
				return _fieldHeight;
			}
			set
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("set_double Height")) {
                // Equal values skip the whole transaction.
                if (_fieldHeight.Equals(value))
                    return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
                    int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
					            // Sends the height as a Double and then records the old value for
					            // rollback.
					            GetChannel().set_Height_Long(OID_Long, ParentId_Long, ServerObjectId, ((Double)value));
					            RollbackManager.Set((Double)_fieldHeight,PropertyId.BodyPolygon_Height,this);
					            _fieldHeight = (Double)value;
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:double Height: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
					transactionScope.Commit();
				}
                }/* debug system */
			}
		}

		/// <summary>
		/// Not cached: every read is a round trip to the server. With no session it returns 0 and
		/// makes no call, and if the loop ends without a successful call the result is also 0.
		/// </summary>
		[Model(false)]
		[Documentation("Determine the total length")]
		public double Length
		{
			get
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("get_double Length")) {
                Double Length = default(Double);
                int retry = 0;
            	// The null check covers only the lock and the loop; the return below is still
            	// reached and returns the default.
            	if (SessionInstance != null)
		            lock(LockObject)
			        {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
                            else
                            {
 				                // Only the server's reply is stored here; nothing in the proxy's
 				                // fields is read or written.
 				                Length = (Double)GetChannel().get_Length_Long(OID_Long, ParentId_Long, ServerObjectId);
			                    SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:double Length: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
			return Length;
			}/* debug system */
			}
		}

		/// <summary>
		/// Like Length, each read asks the server and nothing is cached; without a session, or when
		/// no call succeeds, it returns 0.
		/// </summary>
		[Model(false)]
		[Documentation("Determine the total width")]
		public double Width
		{
			get
			{
                /* debug system */ using(new Log4NetRuntimeContextScope("get_double Width")) {
                Double Width = default(Double);
                int retry = 0;
            	if (SessionInstance != null)
		            lock(LockObject)
			        {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
                            else
                            {
 				                // The server works out the width from its own copy of the object,
 				                // not from the local fields.
 				                Width = (Double)GetChannel().get_Width_Long(OID_Long, ParentId_Long, ServerObjectId);
			                    SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
				        catch(Exception exception)
				        {
				            Logger.DoLog("BodyPolygon:double Width: Got exception!", Logger.LogLevel.Error, exception);
					        throw;
				        }
			        }
			        }
			return Width;
			}/* debug system */
			}
		}
#endregion
#region Methods
		/// <summary>
		/// Asks the server to recenter the object, then runs the business-rule reload after commit;
		/// the local fields are not changed here.
		/// </summary>
		public void SetCenter()
		{
    using(new Log4NetRuntimeContextScope("SetCenter_Long"))
    {
			// The outer try logs and rethrows any failure, including exceptions that are neither
			// communication nor socket exceptions and so leave the inner loop.
			try
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
		            int retry = 0;
		            lock(LockObject)
			        {
		            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		            {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                    else
		                    {
						        GetChannel().SetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
		                        SessionInstance.IsServiceAlive = true;
                                break;
                            }
		                }
		                catch (CommunicationException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
		                catch (SocketException e)
		                {
		                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		                }
			        }
			        }
					transactionScope.Commit();
				}
// Runs only after the transaction has been committed and disposed, so a failed SetCenter never
// triggers the reload.
OnSetCenterBusinessRuleCheck();
				return;
			}
			catch(Exception exception)
			{
				Logger.DoLog("BodyPolygon.SetCenter(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
    }
		}

		/// <summary>
		/// Asks the server for the center point and wraps the returned contract in a PolygonPoint
		/// proxy owned by this object; it returns null when the server returns null or no call
		/// succeeds.
		/// </summary>
		public PolygonPoint GetCenter()
		{
    using(new Log4NetRuntimeContextScope("GetCenter_Long"))
    {
			try
			{
				PolygonPoint result = null;
				// Holds the raw contract from the server until it is converted outside the lock.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint ___result = null;
		        int retry = 0;
		        lock(LockObject)
			    {
		        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		        {
		            try
		            {
		                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                else
		                {
					        ___result = GetChannel().GetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
		                    SessionInstance.IsServiceAlive = true;
                            break;
                        }
		            }
		            catch (CommunicationException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
		            catch (SocketException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
			    }
			    }
				if( ___result != null )
					result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, ___result, this, true);
				return result;
			}
			catch(Exception exception)
			{
				Logger.DoLog("BodyPolygon.GetCenter(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
    }
		}

		/// <summary>
		/// The caller's four values are sent as input and replaced with the server's results. They
		/// are copied to locals first and written back only after the loop, so if an exception is
		/// thrown the caller's variables keep their original values.
		/// </summary>
		public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi)
		{
    using(new Log4NetRuntimeContextScope("FindExtrema_Long"))
    {
			try
			{
				double dXLoLocal = (double)dXLo;
				double dXHiLocal = (double)dXHi;
				double dYLoLocal = (double)dYLo;
				double dYHiLocal = (double)dYHi;
		        int retry = 0;
		        lock(LockObject)
			    {
		        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		        {
		            try
		            {
		                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                else
		                {
					        // The locals are passed by ref, so the channel writes its results into
					        // them.
					        GetChannel().FindExtrema_Long(OID_Long, ParentId_Long, ServerObjectId, ref dXLoLocal, ref dXHiLocal, ref dYLoLocal, ref dYHiLocal);
		                    SessionInstance.IsServiceAlive = true;
                            break;
                        }
		            }
		            catch (CommunicationException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
		            catch (SocketException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
			    }
			    }
				// Reached after a successful call, but also after the retries run out, in which
				// case the locals still hold the input values.
				dXLo = dXLoLocal;
				dXHi = dXHiLocal;
				dYLo = dYLoLocal;
				dYHi = dYHiLocal;
				return;
			}
			catch(Exception exception)
			{
				Logger.DoLog("BodyPolygon.FindExtrema(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
    }
		}

		/// <summary>
		/// A variant of FindExtrema that also sends a point, a value and a flag; the point is sent
		/// by OID, and the same copy-in and copy-out rules apply to the four bounds.
		/// </summary>
		public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi, PolygonPoint newPoint, double newValue, bool bNewXVal)
		{
    using(new Log4NetRuntimeContextScope("FindExtrema2_Long"))
    {
			try
			{
				// A null point is sent as null; otherwise its OID is sent. For example, a point
				// with OID 42 is sent as 42L.
				long? newPointLocal = (newPoint != null ? (long?)((long)newPoint.OID_Long) : null);
				double newValueLocal = (double)newValue;
				bool bNewXValLocal = (bool)bNewXVal;
				double dXLoLocal = (double)dXLo;
				double dXHiLocal = (double)dXHi;
				double dYLoLocal = (double)dYLo;
				double dYHiLocal = (double)dYHi;
		        int retry = 0;
		        lock(LockObject)
			    {
		        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		        {
		            try
		            {
		                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		                else
		                {
					        // This call goes to FindExtrema2_Long, the channel's second extrema
					        // operation.
					        GetChannel().FindExtrema2_Long(OID_Long, ParentId_Long, ServerObjectId, ref dXLoLocal, ref dXHiLocal, ref dYLoLocal, ref dYHiLocal, newPointLocal, newValueLocal, bNewXValLocal);
		                    SessionInstance.IsServiceAlive = true;
                            break;
                        }
		            }
		            catch (CommunicationException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
		            catch (SocketException e)
		            {
		                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		            }
			    }
			    }
				// As in the first overload, the bounds are copied back only once the loop has
				// finished.
				dXLo = dXLoLocal;
				dXHi = dXHiLocal;
				dYLo = dYLoLocal;
				dYHi = dYHiLocal;
				return;
			}
			catch(Exception exception)
			{
				Logger.DoLog("BodyPolygon.FindExtrema2(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
    }
		}

		/// <summary>
		/// Tells the server that this object's association has changed and sends the stored _aid as
		/// an Int32; it uses the usual retry loop but no transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
    using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
    {
			/* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon.OnUpdatedAssociation()"); 
	        int retry = 0;
	        lock(LockObject)
		    {
		    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
		    {
		        try
		        {
		            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); 
		            else
		            {
				        // Sends ServerObjectId in the first and third positions together with the
				        // parent id, the argument order this channel method takes.
				        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
		                SessionInstance.IsServiceAlive = true;
                        break;
                    }
		        }
		        catch (CommunicationException e)
		        {
		            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		        }
		        catch (SocketException e)
		        {
		            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
		        }
				catch(Exception exception)
				{
					Logger.DoLog("BodyPolygon.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
			}
    }
		}

		/// <summary>
		/// Asks SessionManager for the channel on every call, keyed by the contract name and this
		/// object's session; this class keeps no channel reference of its own.
		/// </summary>
		private IBodyPolygon GetChannel()
		{
			return SessionManager.GetChannel<IBodyPolygon>("IBodyPolygon", SessionInstance);
		}

		/// <summary>
		/// Hands out the same channel that the proxy itself uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Internal Server Methods

		/// <summary>
		/// Sends server create notifications to the collection named by AID_Int; the custom hook
		/// handles every value without a case here.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch(notificationCreate.AID_Int)
			{
				// A notification with AID_Int 24 is handled by the point list, which must already
				// exist at this point.
				case 24:
					_fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Gives the point list the first chance to handle a deletion; the custom hook sees it only
		/// when the list does not contain that OID.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies server-side changes to the cached fields without a server call and without a
		/// rollback entry; packets for unknown properties go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
				{
					int newVersion = packet.Version;
					switch ((PropertyId)packet.PropertyId_Int)
					{
						case PropertyId.BodyPolygon_Angle:
							// SetVersionAndUpdate receives the packet's version with the new
							// value, so version tracking in the base class decides whether the
							// field is replaced.
							this.SetVersionAndUpdate(PropertyId.BodyPolygon_Angle, newVersion, ref _fieldAngle, (double)packet.NewValue);
							break;
						case PropertyId.BodyPolygon_Color:
							// Color is assigned directly from ColorValue, with no version check,
							// unlike the other three properties.
							_fieldColor = packet.ColorValue;
							break;
						case PropertyId.BodyPolygon_Reflectivity:
							this.SetVersionAndUpdate(PropertyId.BodyPolygon_Reflectivity, newVersion, ref _fieldReflectivity, (int)packet.NewValue);
							break;
						case PropertyId.BodyPolygon_Height:
							this.SetVersionAndUpdate(PropertyId.BodyPolygon_Height, newVersion, ref _fieldHeight, (double)packet.NewValue);
							break;
						default:
							OnCustomProcessUpdateNotification(packet);
							break;
					}
				}
		}

		/// <summary>
		/// Widens the int OID to long and uses the long overload, so both overloads search the same
		/// way.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Delegates the search to InternalFindObject and adds logging. The finally block runs even
		/// when an exception is thrown, in which case it logs "did not find" before the exception
		/// continues.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
            IObject returnValue = null;
		    /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon[{1}]:FindObject({0})", nOid, OID_Long); 

			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
			finally
			{
				if (returnValue != null)
				    Logger.DoLog("BodyPolygon[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                else
    				Logger.DoLog("BodyPolygon[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
			return returnValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same as FindObject, but delegates to InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
    using(new Log4NetRuntimeContextScope("FindObjectDeep"))
    {
		    IObject returnValue = null;
		    /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon[{1}]:FindObjectDeep({0})", nOid, OID_Long); 

			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
            finally
            {
			    if (returnValue != null)
				    Logger.DoLog("BodyPolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
			    else
    				Logger.DoLog("BodyPolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
			return returnValue;
    }
		}

		/// <summary>
		/// Rejects a null dictionary before any logging, then collects child server objects through
		/// InternalGetChildServerObjects; the finally block logs the dictionary's count even when
		/// collection fails part-way.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
    using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
    {
		    if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
		    /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); 

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
			finally
			{
				Logger.DoLog("BodyPolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
    }
		}

		/// <summary>
		/// Rejects a null list; without this check, InternalGetChildSubObjects would fail when it
		/// tries to add this object.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    if (childObjects == null)
                throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Searches by server object id rather than OID; it never matches this object itself, only
		/// objects found through the point list or the hook.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnValue = null;
		    /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); 

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
            finally
            {
			    if (returnValue != null)
				    Logger.DoLog("BodyPolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
			    else
    				Logger.DoLog("BodyPolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
			return returnValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true when nOid is this object, its point list or anything below them; the result
		/// is logged in finally, so a failed search is logged as false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
    using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
    {
		    Boolean returnValue = false;
		    /* debug system */ if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyPolygon[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); 

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
            finally
            {
				Logger.DoLog("BodyPolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
	        return returnValue;
    }
		}
		#endregion

		#region Internal Proxy Methods

		/// <summary>
		/// Swaps one cached field back to the value stored by the matching setter; it makes no
		/// server call and reads only the first property of the operation.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only element 0 is used, so an operation holding several properties restores just its
			// first one here.
			UndoProperty propertyToUndo = operation[0];
			PropertyId propId = propertyToUndo.Id;
			object originalValue = propertyToUndo.Value;
			switch(propId)
			{
				case PropertyId.BodyPolygon_Angle:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + ((originalValue != null)?originalValue.ToString():null) + "].", "Undo");
					// The current value is kept so that originalValue holds it after the swap, for
					// example old 0.5 and current 1.2 leave the field at 0.5 and originalValue at
					// 1.2.
					object angle = _fieldAngle;
					// The cast matches the Double that the Angle setter boxed with
					// RollbackManager.Set; a value of any other boxed type would throw here.
					_fieldAngle = (Double)originalValue;
					originalValue = angle;
					break;
				case PropertyId.BodyPolygon_Color:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldColor + "] Orig Value = [" + ((originalValue != null)?originalValue.ToString():null) + "].", "Undo");
					object color = _fieldColor;
					// Unboxes the Color that the Color setter stored.
					_fieldColor = (Color)originalValue;
					originalValue = color;
					break;
				case PropertyId.BodyPolygon_Reflectivity:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + ((originalValue != null)?originalValue.ToString():null) + "].", "Undo");
					object reflectivity = _fieldReflectivity;
					// Unboxes the Int32 that the Reflectivity setter stored.
					_fieldReflectivity = (Int32)originalValue;
					originalValue = reflectivity;
					break;
				case PropertyId.BodyPolygon_Height:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldHeight + "] Orig Value = [" + ((originalValue != null)?originalValue.ToString():null) + "].", "Undo");
					object height = _fieldHeight;
					// Unboxes the Double that the Height setter stored.
					_fieldHeight = (Double)originalValue;
					originalValue = height;
					break;
				default:
					// Properties not handled here go to the custom undo hook, whose return value
					// replaces originalValue.
					originalValue = OnCustomUndo(propId, originalValue);
					break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Searches in a fixed order: this object, then the list object itself, then the list's
		/// contents, then the custom hook, and returns the first match.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
		    try
		    {
		        if (OID_Long == nOid)
				    return this;
				IObject returnValue = null;
				if (_fieldPolygonPoints != null)
				{
					// The list has its own OID, so it can be found as an object in its own right.
					if (_fieldPolygonPoints.OID_Long == nOid)
						return _fieldPolygonPoints;
					returnValue = ((InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
					if (returnValue != null)
						return returnValue;
				}

			    returnValue = OnInternalFindObject(nOid);
                return returnValue;
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// The same order as InternalFindObject, but it calls the list's deep search.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
		    try
		    {
                IObject returnValue = null;
				if (OID_Long == nOid)
				    return this;
				if (_fieldPolygonPoints != null)
				{
					if (_fieldPolygonPoints.OID_Long == nOid)
						return _fieldPolygonPoints;
					returnValue = ((InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
					if (returnValue != null)
						return returnValue;
				}

			    returnValue = OnInternalFindObjectDeep(nOid);
                return returnValue;
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Does not compare ids with this object; it asks the point list first and then the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
		    {
				IObject returnValue = null;
				if (_fieldPolygonPoints != null)
				{
					returnValue = ((InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
						return returnValue;
				}

			    returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		/// <summary>
		/// Raises the level by one before going down. For example, a call with level 2 passes level
		/// 3 to the list and to the hook.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				// A resource list is skipped, so its points are never collected as child server
				// objects.
				if (_fieldPolygonPoints != null && !_fieldPolygonPoints.IsResourceObject)
					((InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		/// <summary>
		/// Adds this object first, then the list's items unless the list is a resource or named
		/// object, then whatever the hook adds.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		    try
		    {
				childObjects.Add(this);
				if (_fieldPolygonPoints != null && !_fieldPolygonPoints.IsResourceObject && !_fieldPolygonPoints.IsNamedObject)
					((InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);

			    OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true as soon as this object, the list or anything inside the list matches nOid;
		/// otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
		    try
		    {
                if (OID_Long == nOid)
				    return true;
				if (_fieldPolygonPoints != null)
				{
					if (_fieldPolygonPoints.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

			    return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
                Logger.DoLog("BodyPolygon.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
			}
		}
		#endregion
	}
}
