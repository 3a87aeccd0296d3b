/*
 * Client-side proxy for an ellipse fiducial shape object that lives on a remote service. It keeps
 * twelve shape values (brightness flag, width, length, two size tolerances, open flag, thickness,
 * thickness tolerance, color, two offsets, inner-circle check) in private fields and sends each
 * change made through a setter to a service channel. The public constructors ask the service to
 * create the object. The internal constructors build it from data or notifications already
 * received, and then set the parent and register the object in caches. Setters call the channel
 * first, then record the old value with RollbackManager, then update the field, inside a
 * TransactionScope and a retry loop keyed on session liveness. Update notifications and IUndo
 * write the fields directly without contacting the service, and the Find/GetChild methods wrap
 * Internal* methods that check this object and then defer to On* hooks.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBusinessObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
    public sealed partial class FidShapeEllipse : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {	
		/// <summary>
		/// _fieldColor has no initializer, so it holds default(Color) until LoadData or a color
		/// notification assigns it. Each of the other eleven fields starts at the same value as its
		/// property's DefaultValueAttribute.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// These initial values only show until a load succeeds, because LoadData overwrites all
		/// twelve fields with the service's data. Proxies built by the association-ID or
		/// notification constructors without an update keep them as they are.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		private double _fieldWidth = 0.3;
		private double _fieldLength = 1.6;
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.05;
		private bool _fieldOpen = false;
		private double _fieldThickness = 0.1;
		private double _fieldThicknessTol = 0.01;
		private double _fieldOffsetX = 0d;
		private double _fieldOffsetY = 0d;
		private bool _fieldCheckFiducialInnerCircle = false;

#region Construction/Destruction

		/// <summary>
		/// Asks the service to create the object from the supplied values. It relies on
		/// SessionInstance as provided by the parameterless base constructor instead of a session
		/// argument, and otherwise does the same work as the session-taking overload below.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeEllipse( 
				System.Nullable<bool> bFeatureIsBright,
				System.Nullable<double> dWidth,
				System.Nullable<double> dLength,
				System.Nullable<double> dSizeTolX,
				System.Nullable<double> dSizeTolY,
				System.Nullable<bool> bOpen,
				System.Nullable<double> dThickness,
				System.Nullable<double> dThicknessTol,
				System.Nullable<Color> objColor,
				System.Nullable<double> dOffsetX,
				System.Nullable<double> dOffsetY,
				System.Nullable<bool> bCheckFiducialInnerCircle)
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)"); }
			// The whole create, retries included, runs inside one TransactionScope. Commit is
			// reached once the loop ends without an exception escaping; a rethrown exception skips
			// it.
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The loop header never increments i. Only ForceCheckAlive and
				// HandleCommunicationError receive i by ref, so the loop ends in one of three
				// ways: on break after a successful call, on a rethrown non-communication
				// exception, or when those helpers move i up to MaxNumberOfRetryAttempts.
				for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
					try {
						// When the session is marked not alive and is not initializing, this pass
						// only runs the liveness check and calls no service method. The next pass
						// looks at the session state again.
						if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else {
							// A fresh data-contract object carries the values to the service. For
							// each argument passed as null, the contract member is left at the
							// contract object's own initial value instead of this proxy's field
							// default.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse();
							
							if ( bFeatureIsBright.HasValue ) {
								data.FeatureIsBright =  bFeatureIsBright.Value;
							}

							if ( dWidth.HasValue ) {
								data.Width =  dWidth.Value;
							}

							if ( dLength.HasValue ) {
								data.Length =  dLength.Value;
							}

							if ( dSizeTolX.HasValue ) {
								data.SizeTolX =  dSizeTolX.Value;
							}

							if ( dSizeTolY.HasValue ) {
								data.SizeTolY =  dSizeTolY.Value;
							}

							if ( bOpen.HasValue ) {
								data.Open =  bOpen.Value;
							}

							if ( dThickness.HasValue ) {
								data.Thickness =  dThickness.Value;
							}

							if ( dThicknessTol.HasValue ) {
								data.ThicknessTol =  dThicknessTol.Value;
							}

							if ( objColor.HasValue ) {
								data.Color =  objColor.Value;
							}

							if ( dOffsetX.HasValue ) {
								data.OffsetX =  dOffsetX.Value;
							}

							if ( dOffsetY.HasValue ) {
								data.OffsetY =  dOffsetY.Value;
							}

							if ( bCheckFiducialInnerCircle.HasValue ) {
								data.CheckFiducialInnerCircle =  bCheckFiducialInnerCircle.Value;
							}


							// CreateWithInitialData returns the service's view of the new object,
							// and LoadData copies that into the fields and sets the OID. The proxy
							// therefore ends up holding what the service returned, not just the
							// arguments.
							LoadData(this.GetChannel().CreateWithInitialData(data));
							// A successful call marks the shared session alive again, so later
							// calls through the same session skip the liveness branch.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx) {
						// Communication and socket failures do not leave the loop. The helper gets
						// i by ref, and the loop tries again unless i has reached the limit.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx) {
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch (Exception ex) {
						// Any other exception is logged at error level and rethrown unchanged,
						// which leaves the using block before Commit.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircle): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit also runs when the attempts ran out without a successful create. In that
				// case LoadData was never called, so the fields keep their initializer values and
				// no OID was set here.
				scope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form of the value constructor. base(session) binds the proxy to the given
		/// session before the retry loop reads SessionInstance, so this overload works when several
		/// adapters are connected.
		/// </summary>
		public FidShapeEllipse( 
				System.Nullable<bool> bFeatureIsBright,
				System.Nullable<double> dWidth,
				System.Nullable<double> dLength,
				System.Nullable<double> dSizeTolX,
				System.Nullable<double> dSizeTolY,
				System.Nullable<bool> bOpen,
				System.Nullable<double> dThickness,
				System.Nullable<double> dThicknessTol,
				System.Nullable<Color> objColor,
				System.Nullable<double> dOffsetX,
				System.Nullable<double> dOffsetY,
				System.Nullable<bool> bCheckFiducialInnerCircle,
				ProxyArch.Objects.Session session)
			: base (session)
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)"); }
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Same retry scheme as the obsolete overload: i advances only through the helpers'
				// ref parameter, and only communication and socket exceptions are retried.
				for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
					try {
						if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else {
							// Only the arguments that have a value are copied onto the contract
							// object below. For example, passing only dWidth = 0.5 sends Width 0.5
							// and leaves every other member at the contract's own initial value.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse();
							
							if ( bFeatureIsBright.HasValue ) {
								data.FeatureIsBright =  bFeatureIsBright.Value;
							}

							if ( dWidth.HasValue ) {
								data.Width =  dWidth.Value;
							}

							if ( dLength.HasValue ) {
								data.Length =  dLength.Value;
							}

							if ( dSizeTolX.HasValue ) {
								data.SizeTolX =  dSizeTolX.Value;
							}

							if ( dSizeTolY.HasValue ) {
								data.SizeTolY =  dSizeTolY.Value;
							}

							if ( bOpen.HasValue ) {
								data.Open =  bOpen.Value;
							}

							if ( dThickness.HasValue ) {
								data.Thickness =  dThickness.Value;
							}

							if ( dThicknessTol.HasValue ) {
								data.ThicknessTol =  dThicknessTol.Value;
							}

							if ( objColor.HasValue ) {
								data.Color =  objColor.Value;
							}

							if ( dOffsetX.HasValue ) {
								data.OffsetX =  dOffsetX.Value;
							}

							if ( dOffsetY.HasValue ) {
								data.OffsetY =  dOffsetY.Value;
							}

							if ( bCheckFiducialInnerCircle.HasValue ) {
								data.CheckFiducialInnerCircle =  bCheckFiducialInnerCircle.Value;
							}


							// The returned data, not the arguments, becomes the proxy's state. If
							// the service adjusts or ignores a value, the field shows the
							// service's version.
							LoadData(this.GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx) {
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx) {
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch (Exception ex) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircle, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				scope.Commit();
			}
		}

    /// <summary>
    /// Runs after the serializer has filled the fields. It first sets the deserialization session;
    /// then, if a session is present and this is a resource object, it registers the object in the
    /// static non-server cache under its OID; parent links are restored last.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if(_session != null && IsResourceObject)
			{
				//update static object cache
          		_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Asks the service to create the object with the service's own initial values through
		/// Create(), using the implicit session. Unlike the value constructors, it opens no
		/// TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeEllipse() 
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse()"); }
			// When the attempts run out, this loop exits without LoadData, and this constructor
			// itself raises nothing; the object is then left with its field initializers and no
			// OID from the service.
			for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else {
						// Create takes no arguments, so every value comes from what the service
						// returns and LoadData copies in.
						LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException commEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch (Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor. The object's values come entirely
		/// from what Create returns, and no TransactionScope is opened.
		/// </summary>
		public FidShapeEllipse(ProxyArch.Objects.Session session) : base (session)
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse()"); }
			for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else {
						LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException commEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch (Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}


		//!Internal constructor for creating NEW object on the Proxy side
		//NOTE: Use this constructor only if you are sure that the object is new - i.e. has not been created yet on the Service side
		internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data, ProxyArch.Interfaces.IObject  parent, ProxyArch.Objects.Session session) 
			: base (session)
		{
			// This constructor passes true as the first SetParent flag, while the other internal
			// constructors pass false. Apart from that, it differs from the next constructor only
			// in setting no association ID.
			SetParent(parent, true, true);
			//only load the data, don't send it back to the service!
			LoadData(data);
			// Cache registration follows LoadData, so by then the OID from the data, possibly
			// remapped from a negative value, has already been set.
			AddToServerObjectSubObjectCache(parent);
		}


		//!Internal constructor for creating new object on the Proxy side with Association ID
		//NOTE: Use this constructor only if you are sure that the object is new - i.e. has not been created yet on the Service side
		internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data, ProxyArch.Interfaces.IObject  parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) 
			: base (session)
		{
			// Unlike the constructor above, SetParent gets false as its first flag here.
			SetParent(parent, false, true);
			//only load the data, don't send it back to the service!
			LoadData(data);
			// _aid is assigned after LoadData. OnUpdatedAssociation later sends it to the service
			// converted to int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a proxy for a sub-object the service reported as created. The base constructor
		/// receives the notification. The type is set explicitly because no data object is loaded,
		/// and any update packets bundled with the notification are applied before the object is
		/// marked loaded.
		/// </summary>
		internal FidShapeEllipse(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) 
			: base (session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType( ObjectType.FidShapeEllipse);
			// Without an attached update, every field keeps its initializer value, including the
			// default Color.
			if ( notificationCreate.NotificationUpdate != null){
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set directly here because LoadData, which normally sets it, is not
			// called on this path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a proxy marked loaded without any data: every field keeps its initializer value,
		/// and only the parent, type and association ID are set.
		/// </summary>
		internal FidShapeEllipse(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) 
			: base (session)
		{
			SetParent(parent, false, true);
			UpdateObjectType( ObjectType.FidShapeEllipse);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point for callers that hold the base data type. The as-cast yields null for null
		/// input or any other derived type, and such data is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse dataDerived = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse;
			if ( dataDerived != null ) {
				LoadData (dataDerived);
			}
		}

		/// <summary>
		/// Copies a service data object into this proxy while holding LockObject, so two LoadData
		/// calls on the same object cannot interleave. IsLoaded is false during the copy and
		/// becomes true only after OnLoadDataComplete.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data)
		{
			lock(LockObject)
			{
				// To prevent any attemps later to load data from this object
				if ( IsLoaded && IsResourceObject ) return;
				
				// This log line is written on every load; it is not gated by IsDebugEnabled like
				// the constructor messages.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FidShapeEllipse with OID: {0}", data.OID);

				// IsLoaded stays false until the end of the method, so an exception partway
				// through leaves the object marked not loaded.
				IsLoaded = false;

				// Map the oid if it is a new object
				if ( data.OID < 0 ) {
					// The data object passed in is itself modified. For example, with data.OID =
					// -3 and MapOids mapping -3 to 1042, data.OID becomes 1042 and SetOid receives
					// 1042. An unmapped -3 is kept as it is.
					if ( SessionInstance.MapOids.ContainsKey(data.OID) ) {
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// Set oid
				SetOid(data.OID);
				// The OID is set before the base class loads its part of the data and before the
				// cache calls below, which pass OID as the key.
				base.LoadData(data);

				// Update the new object cache - regardless
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);	
				
				// All twelve values are copied from the data as received, with no RangeValue
				// check, no Equals short-circuit and no rollback record.
				_fieldFeatureIsBright =  data.FeatureIsBright;
				_fieldWidth =  data.Width;
				_fieldLength =  data.Length;
				_fieldSizeTolX =  data.SizeTolX;
				_fieldSizeTolY =  data.SizeTolY;
				_fieldOpen =  data.Open;
				_fieldThickness =  data.Thickness;
				_fieldThicknessTol =  data.ThicknessTol;
				_fieldColor =  data.Color;
				_fieldOffsetX =  data.OffsetX;
				_fieldOffsetY =  data.OffsetY;
				_fieldCheckFiducialInnerCircle =  data.CheckFiducialInnerCircle;


				// Resource objects also go into the static cache. Once IsLoaded is true, the early
				// return at the top blocks any later load for them.
				if ( IsResourceObject )
				{
					//update static object cache
	          		SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				
				// The object type is set again on every load, not only at construction.
				UpdateObjectType( ObjectType.FidShapeEllipse);

				// OnLoadDataComplete runs while the lock is still held and while IsLoaded is still
				// false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current state from the service by OID, parent ID and server object ID, and
		/// passes it to LoadData. For a resource object that is already loaded, LoadData returns at
		/// once, so Reload still calls the service but the fields stay as they were. No
		/// TransactionScope is opened here.
		/// </summary>
		public override void Reload()
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse.Reload()"); }
			for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else {
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException commEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch (Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
#endregion

#region Properties

		/// <summary>
		/// The getter returns the cached field without contacting the service. The setter follows
		/// the pattern shared by all twelve properties: skip if the value is equal, call the
		/// service, record the old value, store the new one.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool FeatureIsBright
		{
			get 
			{ 
				return _fieldFeatureIsBright; 
			}
			set
			{
				// Setting the current value does nothing: there is no service call, no rollback
				// entry and no TransactionScope.
				if ( _fieldFeatureIsBright.Equals (value) ) return; 

				// Each change gets its own TransactionScope, committed after the retry loop ends.
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								// The service is updated first. Only when that call returns does
								// the old value go to RollbackManager and the field change, so a
								// throwing call leaves both the field and the undo record
								// untouched.
								GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);
								// The value recorded is the old one, read before the next line
								// overwrites the field. Swapping these two lines would record the
								// new value, and Undo would then restore nothing.
								RollbackManager.Set(_fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright, this);
								_fieldFeatureIsBright = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool FeatureIsBright: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Range 0 to 300 is declared by the attribute. This setter sends the value to the service
		/// without checking it here.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Width")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 300)]
		[System.ComponentModel.DefaultValueAttribute(0.3)]
		public double Width
		{
			get 
			{ 
				return _fieldWidth; 
			}
			set
			{
				// double.Equals differs from == for NaN: assigning NaN while the field already
				// holds NaN counts as no change. 0.0 and -0.0 also compare equal, so switching
				// between them is skipped.
				if ( _fieldWidth.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width, this);
								_fieldWidth = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same flow as Width, with its own channel method and rollback property ID. The raw value
		/// goes to the service unchanged.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Length")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 300)]
		[System.ComponentModel.DefaultValueAttribute(1.6)]
		public double Length
		{
			get 
			{ 
				return _fieldLength; 
			}
			set
			{
				if ( _fieldLength.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								// If this call throws a communication or socket exception, the
								// field keeps its old value and the loop tries again; no rollback
								// record is written for the failed attempt.
								GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length, this);
								_fieldLength = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Declared range 0 to 100. As with the other setters, the field changes only after the
		/// service call has returned.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("SizeTolX")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValueAttribute(0.2)]
		public double SizeTolX
		{
			get 
			{ 
				return _fieldSizeTolX; 
			}
			set
			{
				if ( _fieldSizeTolX.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX, this);
								_fieldSizeTolX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double SizeTolX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Declared range 0 to 100, with a default of 0.05 that matches the field initializer.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("SizeTolY")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValueAttribute(0.05)]
		public double SizeTolY
		{
			get 
			{ 
				return _fieldSizeTolY; 
			}
			set
			{
				if ( _fieldSizeTolY.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY, this);
								_fieldSizeTolY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double SizeTolY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit is reached whether the loop broke after a successful call or ran out
					// of attempts. In the second case the field and the rollback record were not
					// changed.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// A plain flag. Thickness below is documented as applying when the shape is open, but
		/// nothing in this class ties those values to this flag.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Open or closed")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool Open
		{
			get 
			{ 
				return _fieldOpen; 
			}
			set
			{
				if ( _fieldOpen.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_Open(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOpen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open, this);
								_fieldOpen = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool Open: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Declared range 0 to 100. It is stored and sent whether or not Open is true.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Thickness of the feature if open")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValueAttribute(0.1)]
		public double Thickness
		{
			get 
			{ 
				return _fieldThickness; 
			}
			set
			{
				if ( _fieldThickness.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								// The call identifies the object by OID, ParentId and
								// ServerObjectId, the same three values Reload uses.
								GetChannel().set_Thickness(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldThickness, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness, this);
								_fieldThickness = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Thickness: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Declared range 0 to 100, with a default of 0.01 that matches the field initializer.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Thickness tolerance")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValueAttribute(0.01)]
		public double ThicknessTol
		{
			get 
			{ 
				return _fieldThicknessTol; 
			}
			set
			{
				if ( _fieldThicknessTol.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_ThicknessTol(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldThicknessTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol, this);
								_fieldThicknessTol = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double ThicknessTol: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Color.Equals compares the ARGB value together with the name and known-color state. Two
		/// colors with equal ARGB but created differently therefore count as a change and are sent
		/// to the service.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Changes an object's color")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public Color Color
		{
			get 
			{ 
				return _fieldColor; 
			}
			set
			{
				// Because the field starts as default(Color), assigning Color.Empty to a fresh
				// proxy is skipped as no change.
				if ( _fieldColor.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color, this);
								_fieldColor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// OffsetX and OffsetY are the only properties here whose declared range allows negative
		/// values (-100 to 100).
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("OffsetX")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(-100, 100)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public double OffsetX
		{
			get 
			{ 
				return _fieldOffsetX; 
			}
			set
			{
				if ( _fieldOffsetX.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX, this);
								_fieldOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same flow as OffsetX, with its own channel method and rollback property ID.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("OffsetY")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(-100, 100)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public double OffsetY
		{
			get 
			{ 
				return _fieldOffsetY; 
			}
			set
			{
				if ( _fieldOffsetY.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY, this);
								_fieldOffsetY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Defaults to false, matching the field initializer. The setter sends the value with no
		/// check.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("When set to true additional to the outline contour, the inner contour of a fiducial will also be measured. Supported only in conjuction with SIPLACE Vision 4.1")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool CheckFiducialInnerCircle
		{
			get 
			{ 
				return _fieldCheckFiducialInnerCircle; 
			}
			set
			{
				if ( _fieldCheckFiducialInnerCircle.Equals (value) ) return; 

				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else {
								GetChannel().set_CheckFiducialInnerCircle(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldCheckFiducialInnerCircle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, this);
								_fieldCheckFiducialInnerCircle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
						}
						catch (Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool CheckFiducialInnerCircle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}



		/// <summary>
		/// Sends the current association ID to the service as an int, passing ServerObjectId,
		/// ParentId and ServerObjectId as the identifying arguments. No TransactionScope is opened
		/// and no rollback entry is made.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse.OnUpdatedAssociation()"); }
			for ( int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else {
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException commEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx , SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockEx) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch (Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Looks the channel up by contract name and session on every call instead of keeping it in
		/// a field, so every retry attempt asks the session manager afresh.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeEllipse GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeEllipse>("IFidShapeEllipse", SessionInstance);
		}

		/// <summary>
		/// Hands out the same channel that GetChannel returns, typed as object.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Passes the create notification on to the custom hook. No field of this object changes
		/// here.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Delegates entirely to the custom hook and returns its answer.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies property changes pushed by the service, one packet at a time and in packet
		/// order, without calling the service or RollbackManager. The unboxing casts need NewValue
		/// to hold exactly a bool or a double; a boxed int for a double property throws
		/// InvalidCastException.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket up in notificationUpdate.Packets) {
				// Each packet carries its own version, which is passed along with the new value
				// for every property except Color.
				int version = up.Version;
				// The int is cast to the PropertyId enum. Enum casts never throw in C#, so an
				// unknown number simply reaches the default branch.
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)up.PropertyId_Int) { 
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width, version, ref _fieldWidth, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length, version, ref _fieldLength, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX, version, ref _fieldSizeTolX, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY, version, ref _fieldSizeTolY, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open, version, ref _fieldOpen, (bool)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness, version, ref _fieldThickness, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol, version, ref _fieldThicknessTol, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color: 
						// Color is read from ColorValue instead of NewValue and written straight
						// into the field, without the version and without SetVersionAndUpdate.
						_fieldColor =  up.ColorValue; 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX, version, ref _fieldOffsetX, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY, version, ref _fieldOffsetY, (double)up.NewValue); 
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle: 
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, version, ref _fieldCheckFiducialInnerCircle, (bool)up.NewValue); 
						break;

					default:
						// IDs that are not among this class's twelve properties go to the custom
						// hook.
						OnCustomProcessUpdateNotification(up);
						break;
				}
			}
		}

		/// <summary>
		/// Public wrapper: logs the start at debug level, delegates to InternalFindObject, logs and
		/// rethrows any exception, and in finally logs whether something was found. The finally
		/// logs are not gated by IsDebugEnabled.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			ProxyArch.Interfaces.IObject soughtObject = null;
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObject({0})", nOid, OID); }
			try {
				soughtObject = InternalFindObject(nOid);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				if ( soughtObject != null ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindObject({0}) found object type: {1}", nOid, soughtObject.GetType().Name, OID); }
				else { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindObject({0}) did not find Object", nOid, OID); }
			}
			return soughtObject;
		}

		/// <summary>
		/// Same wrapper shape around InternalFindObjectDeep, which also checks this object's own
		/// OID first.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			ProxyArch.Interfaces.IObject soughtObject = null;
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObjectDeep({0})", nOid, OID); }
			try {
				soughtObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				if ( soughtObject != null ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindObjectDeep({0}) found object type: {1}", nOid, soughtObject.GetType().Name, OID); }
				else { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindObjectDeep({0}) did not find Object", nOid, OID); }
			}
			return soughtObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary throws before any logging or delegation. The level is passed on as
			// received, and InternalGetChildServerObjects adds one to it.
			if(dictServerObjects == null)throw new ArgumentNullException("dictServerObjects");
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }
			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// The count logged is the dictionary's total size, which includes entries the
				// caller had added before this call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// A null list throws ArgumentNullException. Otherwise the call is delegated, and
			// failures are logged and rethrown without a debug start message.
			if(childObjects == null)throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike FindObject, the internal search never matches this object itself; only what the
		/// hook returns can be found.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			ProxyArch.Interfaces.IObject soughtObject = null;
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindServerObject({0})", nServerObjectId, OID); }
			try {
				soughtObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				if ( soughtObject != null ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, soughtObject.GetType().Name, OID); }
				else { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID); }
			}
			return soughtObject;
		}

		/// <summary>
		/// Returns true when nOid is this object's own OID or when the hook reports a reference.
		/// The result is logged in finally.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReferenced = false;
			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }
			try {
				bReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
			}
			return bReferenced;
		}

		/// <summary>
		/// Reverses one recorded property change locally. Only operation[0] is read, the field is
		/// set back to the recorded value, and the service is not called. For example, if the Width
		/// setter changed 0.3 to 0.5, the record holds 0.3 and Undo puts 0.3 back into the field.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty prop = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = prop.Id;
			object origValue = (object)prop.Value;
			// The unboxing casts in each branch require the recorded value to have exactly the
			// field's type, bool, double or Color.
			switch (propertyId) {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright:
					// The log shows the current value before it is replaced, followed by the
					// recorded one.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright.ToString () + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oFeatureIsBright = _fieldFeatureIsBright;
					_fieldFeatureIsBright = (bool)origValue;
					origValue = (object)oFeatureIsBright;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oWidth = _fieldWidth;
					_fieldWidth = (double)origValue;
					origValue = (object)oWidth;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oLength = _fieldLength;
					_fieldLength = (double)origValue;
					origValue = (object)oLength;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double)origValue;
					origValue = (object)oSizeTolX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double)origValue;
					origValue = (object)oSizeTolY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOpen.ToString () + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oOpen = _fieldOpen;
					_fieldOpen = (bool)origValue;
					origValue = (object)oOpen;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldThickness + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oThickness = _fieldThickness;
					_fieldThickness = (double)origValue;
					origValue = (object)oThickness;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oThicknessTol = _fieldThicknessTol;
					_fieldThicknessTol = (double)origValue;
					origValue = (object)oThicknessTol;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oColor = _fieldColor;
					_fieldColor = (Color)origValue;
					origValue = (object)oColor;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oOffsetX = _fieldOffsetX;
					_fieldOffsetX = (double)origValue;
					origValue = (object)oOffsetX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)origValue;
					origValue = (object)oOffsetY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object ["+ ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCheckFiducialInnerCircle.ToString () + "] Orig Value = [" + (object)origValue + "].", "Undo");
					object oCheckFiducialInnerCircle = _fieldCheckFiducialInnerCircle;
					_fieldCheckFiducialInnerCircle = (bool)origValue;
					origValue = (object)oCheckFiducialInnerCircle;
					break;

				default:
					// Property IDs not handled above go to the custom hook together with the
					// recorded value.
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}
		}

		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try {
				// A match on this object's own OID returns at once, and the hook is not consulted.
				if ( OID == nOid ) { return this; }
				ProxyArch.Interfaces.IObject soughtObject = null;
				soughtObject = OnInternalFindObject (nOid);			
				return soughtObject;
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try {
				ProxyArch.Interfaces.IObject soughtObject = null;
				// Same self match as InternalFindObject before the deep hook runs.
				if ( OID == nOid ) { 
					return this;
				}
				soughtObject = OnInternalFindObjectDeep (nOid);
				return soughtObject;
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try {
				ProxyArch.Interfaces.IObject soughtObject = null;
				// This object is never itself a result here; the hook alone decides.
				soughtObject = OnInternalFindServerObject (nServerObjectId);
				return soughtObject;
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try {
				// The level is raised by one before the hook runs. The int is passed by value, so
				// the caller's variable keeps its value. For example, a call with 2 hands 3 to the
				// hook.
				nHierarchyLevel += 1;
				OnInternalGetChildServerObjects (bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try {
				// This object is appended before anything the hook adds, so in the list it comes
				// before its own sub-objects.
				childObjects.Add(this);
				OnInternalGetChildSubObjects (childObjects);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try {
				// A self match returns true without asking the hook.
				if ( OID == nOid ) {
					return true;
				}
				return OnInternalIsReferencedInHierarchy (nOid);
			}
			catch (Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion
    }
}
