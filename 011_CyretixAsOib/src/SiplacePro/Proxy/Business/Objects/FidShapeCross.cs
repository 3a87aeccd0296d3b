/*
 * Keeps a local proxy of one cross-shaped fiducial shape held by a remote service, with fifteen
 * property values mirrored in private fields. The creating constructors and Reload fetch data over
 * the IFidShapeCross channel and pass it to LoadData, which copies it into the fields and
 * registers the proxy in the session's object cache. The framework constructors build the proxy
 * from data, a parent, an association id or a create notification instead. Each property setter
 * sends the new value to the service inside a transaction scope and a retry loop, records the old
 * value with RollbackManager, then updates the field. Update notifications and IUndo.Undo write
 * the same fields directly, and the Find and GetChild members wrap overridable hooks with logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ProxyArchData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ProxyArchDataBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using ProxyArchDataNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ProxyBusinessObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ServiceContractBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using DataBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

	/// <summary>
	/// Business object class for the SIPLACE Pro Object type FidShapeCross.
	/// </summary>
    [Serializable]
    public sealed class FidShapeCross : ProxyArchBaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        /// <summary>
        /// Has no initializer, so it starts as default(Color), the empty color. The Color
        /// property's setter compares against this value, so the first assignment of any real color
        /// is sent to the service.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// These initializers match the DefaultValue attributes on the matching properties. They
        /// are what a proxy shows when the default-data constructor builds it, because that
        /// constructor never calls LoadData. LoadData overwrites every one of them.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private bool _fieldOpen = false;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;
        private double _fieldOffsetX = 0.0;
        private double _fieldOffsetY = 0.0;
        private double _fieldStrokeWidth = 0.5;
        private double _fieldStrokeWidthTol = 0.05;
        /// <summary>
        /// According to the Extension documentation, 0.0 describes a single cross and a larger
        /// value a double cross. No code in this class branches on that value; it is stored and
        /// sent like any other.
        /// </summary>
        private double _fieldExtension = 0.0;
        private double _fieldExtensionTol = 0.05;
        /// <summary>
        /// Constructor used by factory methods 
        /// Do not use within a "using block" as it could be disposed prematurely.
        /// </summary>
	    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are " +
	              "connecting to more than one adapter.", false)]
        public FidShapeCross(
            bool? bFeatureIsBright,
            double? dWidth,
            double? dLength,
            double? dSizeTolX,
            double? dSizeTolY,
            bool? bOpen,
            double? dThickness,
            double? dThicknessTol,
            Color? objColor,
            double? dOffsetX,
            double? dOffsetY,
            double? dStrokeWidth,
            double? dStrokeWidthTol,
            double? dExtension,
            double? dExtensionTol
        )
        {
			// Obsolete variant with no session argument. It uses whatever SessionInstance the base
			// default constructor provides. The Logger.IsDebugEnabled guard makes the start
			// message cost nothing when debug logging is off.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
			}
            // Ensure a transaction is in progress if transactions are turned on...
            using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {

				// The loop header has no increment. nLoop changes only through the ref arguments
				// given to ForceCheckAlive and HandleCommunicationError, so the number of attempts
				// depends on those helpers. If MaxNumberOfRetryAttempts is zero or less, the body
				// never runs, nothing is created on the service, and the scope below is still
				// committed.
				for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						// Both conditions must hold to divert. While the session is initializing,
						// the create call is attempted even if the service is flagged as not
						// alive.
						if( !SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
						{
							// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
							// continue skips the create call and re-tests the loop condition with
							// whatever value ForceCheckAlive left in nLoop.
							continue;
						}

						// A fresh data object is built on every pass, so a retry never reuses one
						// from a failed attempt. A null argument leaves that property at the data
						// object's own value. For example, passing only dWidth = 0.5 sends a
						// request in which only Width has been assigned.
						var objNewObject = new DataBusinessObjects.FidShapeCross();
						if(bFeatureIsBright != null) objNewObject.FeatureIsBright = bFeatureIsBright.Value;
						if(dWidth != null) objNewObject.Width = dWidth.Value;
						if(dLength != null) objNewObject.Length = dLength.Value;
						if(dSizeTolX != null) objNewObject.SizeTolX = dSizeTolX.Value;
						if(dSizeTolY != null) objNewObject.SizeTolY = dSizeTolY.Value;
						if(bOpen != null) objNewObject.Open = bOpen.Value;
						if(dThickness != null) objNewObject.Thickness = dThickness.Value;
						if(dThicknessTol != null) objNewObject.ThicknessTol = dThicknessTol.Value;
						// objColor is a nullable Color here, unlike the property, so null means
						// "leave the color as the new data object has it".
						if(objColor != null) objNewObject.Color = objColor.Value;
						if(dOffsetX != null) objNewObject.OffsetX = dOffsetX.Value;
						if(dOffsetY != null) objNewObject.OffsetY = dOffsetY.Value;
						if(dStrokeWidth != null) objNewObject.StrokeWidth = dStrokeWidth.Value;
						if(dStrokeWidthTol != null) objNewObject.StrokeWidthTol = dStrokeWidthTol.Value;
						if(dExtension != null) objNewObject.Extension = dExtension.Value;
						if(dExtensionTol != null) objNewObject.ExtensionTol = dExtensionTol.Value;

                        // The service returns the created object's data, and LoadData takes the
                        // OID and every field value from that result. The fields therefore reflect
                        // what the service sent back, not the arguments directly.
                        LoadData(GetChannel().CreateWithInitialData(objNewObject));

						// A successful call marks the service alive. Later calls in this session
						// then skip the ForceCheckAlive branch until something clears the flag
						// again.
						SessionInstance.IsServiceAlive = true;
						break;			            

                    }
                    catch (CommunicationException exCommunication)
                    {
                        // Communication failures stay inside the loop. The helper gets nLoop by
                        // ref, and the next pass rebuilds the data object and calls
                        // CreateWithInitialData again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                    }
                    catch (SocketException exSocket)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                    }
                    catch (Exception exGeneral)
                    {
                        // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol): Got exception!", Logger.LogLevel.Error, exGeneral);
                        // throw; rethrows the original exception with its stack trace. Leaving the
                        // using block this way disposes the transaction scope without reaching
                        // Commit.
                        throw;
                    }
                }
                // Reached only when the loop ends normally, either by break after a successful
                // create or by nLoop reaching the limit.
                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Constructor used by factory methods 
        /// Do not use within a "using block" as it could be disposed prematurely.
        /// </summary>
        public FidShapeCross(
            bool? bFeatureIsBright,
            double? dWidth,
            double? dLength,
            double? dSizeTolX,
            double? dSizeTolY,
            bool? bOpen,
            double? dThickness,
            double? dThicknessTol,
            Color? objColor,
            double? dOffsetX,
            double? dOffsetY,
            double? dStrokeWidth,
            double? dStrokeWidthTol,
            double? dExtension,
            double? dExtensionTol,
            ProxyArch.Objects.Session session
        )
            : base(session)
        {
			// Same flow as the obsolete variant above, except that the given session goes to the
			// base constructor. SessionInstance, GetChannel and the transaction scope here all
			// work against that session rather than a default one.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
			}
            // Ensure a transaction is in progress if transactions are turned on...
            using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {

				// As above, the attempt count advances only through the ref parameter of the
				// helper calls, never in the loop header.
				for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
						{
							// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
							continue;
						}

						// Each null argument leaves that property of the new data object as
						// constructed. Each non-null one is unwrapped with .Value and assigned
						// before the request is sent.
						var objNewObject = new DataBusinessObjects.FidShapeCross();
						if(bFeatureIsBright != null) objNewObject.FeatureIsBright = bFeatureIsBright.Value;
						if(dWidth != null) objNewObject.Width = dWidth.Value;
						if(dLength != null) objNewObject.Length = dLength.Value;
						if(dSizeTolX != null) objNewObject.SizeTolX = dSizeTolX.Value;
						if(dSizeTolY != null) objNewObject.SizeTolY = dSizeTolY.Value;
						if(bOpen != null) objNewObject.Open = bOpen.Value;
						if(dThickness != null) objNewObject.Thickness = dThickness.Value;
						if(dThicknessTol != null) objNewObject.ThicknessTol = dThicknessTol.Value;
						if(objColor != null) objNewObject.Color = objColor.Value;
						if(dOffsetX != null) objNewObject.OffsetX = dOffsetX.Value;
						if(dOffsetY != null) objNewObject.OffsetY = dOffsetY.Value;
						if(dStrokeWidth != null) objNewObject.StrokeWidth = dStrokeWidth.Value;
						if(dStrokeWidthTol != null) objNewObject.StrokeWidthTol = dStrokeWidthTol.Value;
						if(dExtension != null) objNewObject.Extension = dExtension.Value;
						if(dExtensionTol != null) objNewObject.ExtensionTol = dExtensionTol.Value;

                        // The channel is looked up for this proxy's session. The returned data,
                        // not the arguments, is what LoadData stores.
                        LoadData(GetChannel().CreateWithInitialData(objNewObject));

						SessionInstance.IsServiceAlive = true;
						break;			            

                    }
                    catch (CommunicationException exCommunication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                    }
                    catch (SocketException exSocket)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                    }
                    catch (Exception exGeneral)
                    {
                        // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                // Commits the scope once, after the loop. A non-communication exception skips this
                // line and leaves the scope to be disposed uncommitted.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Runs once the serializer has rebuilt the whole object graph. The session is set first so
        /// the _session check and cache registration below see it. Only resource objects are put
        /// back into the static non-server cache, keyed by their deserialized OID, and parent links
        /// are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance( ProxyArch.Objects.Session.InitializingSessionForDeserialization );
            if (_session != null 
			    && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this); 

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor used by factory methods 
        /// Do not use within a "using block" as it could be disposed prematurely.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are " +
		          "connecting to more than one adapter.", false)]
        public FidShapeCross()
        {
			// Parameterless obsolete variant. Unlike the constructors with initial values, it
			// opens no transaction scope. The service creates the object from its own defaults,
			// and the returned data is loaded.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross()");
			}


			for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
						continue;
					}

                    // Create takes no arguments, so every field value comes from the service's
                    // reply through LoadData, replacing the initializers at the top of the class.
                    LoadData(GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					// After a successful create, break ends the loop. If no pass succeeds, the
					// constructor still returns normally with the initializer values and no loaded
					// data.
					break;			            

                }
                catch (CommunicationException exCommunication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                }
                catch (SocketException exSocket)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                }
                catch (Exception exGeneral)
                {
                    // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor used by factory methods 
        /// Do not use within a "using block" as it could be disposed prematurely.
        /// </summary>
        public FidShapeCross(ProxyArch.Objects.Session session) : base(session)
        {
			// Session-bound counterpart of the parameterless constructor. It has the same retry
			// loop and no transaction scope, and its start message is the same text as the
			// parameterless one.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross()");
			}


			for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
						continue;
					}

                    // Each pass fetches the channel again, so a channel replaced after a
                    // communication error is picked up on the retry.
                    LoadData(GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					break;			            

                }
                catch (CommunicationException exCommunication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                }
                catch (SocketException exSocket)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                }
                catch (Exception exGeneral)
                {
                    // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor used by the underlying framework portion of this class to create an instance of this class with all object-relevant data.
        /// </summary>
        internal FidShapeCross(DataBusinessObjects.FidShapeCross data, ProxyArchInterfaces.IObject parent, ProxyArchObjects.Session session ) : base(session)
        {
            // Parent first, then data, then cache. By the time the proxy is added to the parent's
            // sub-object cache, LoadData has assigned the OID it is known by.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used by the underlying framework portion of this class to create an instance of this class with all object-relevant data.
        /// Such an instance is fully initialized and ready for use.
        /// </summary>
        internal FidShapeCross(DataBusinessObjects.FidShapeCross data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session ) : base(session)
        {
            // Differs from the previous constructor in the second SetParent argument and in
            // keeping the association id. OnUpdatedAssociation later sends that id to the service.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used by the object cache portion of the framework to add a notified object to the cache.
        /// </summary>
        internal FidShapeCross(ProxyArchInterfaces.IObject parent, ProxyArchDataNotifications.NotificationCreateSubObject notificationCreate, ProxyArchObjects.Session session) : base(session, notificationCreate)
        {
            // Built from a create notification that the base constructor also receives. Field
            // values come only from an embedded update notification, if there is one. Without it
            // the fields keep their initializers, but IsLoaded is still set.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.FidShapeCross);


			// Now add any data available in the notification:
			if (notificationCreate.NotificationUpdate != null)
			{
			    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

            // Set whether or not update data was present, so the proxy counts as loaded even when
            // it holds only initializer values.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Constructor used by the underlying framework portion of this class to create an instance of this class have all default data.
        /// </summary>
        internal FidShapeCross(ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session) : base(session)
        {
            // Builds a proxy with no data from the service. LoadData is not called, so the fields
            // keep the initializers listed at the top of the class and only the type, association
            // id and loaded flag are set.
            SetParent(parent, false, true);


            UpdateObjectType(ProxyTypes.ObjectType.FidShapeCross);


            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Accepts any base data object. The as cast yields null for any other data type, and for
        /// null itself, so such input is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ProxyArchDataBaseClasses.ObjectBase data)
        {
            var newData = data as DataBusinessObjects.FidShapeCross;

            if (newData != null) 
            {
                LoadData(newData);                
            }
        }

        /// <summary>
        /// Central loader used by the creating constructors, the data constructors, Reload and
        /// LoadDataFromBase. It assigns the OID, runs the base load, fills all fifteen fields,
        /// registers the proxy in the session cache and then marks it loaded.
        /// </summary>
        internal void LoadData(DataBusinessObjects.FidShapeCross data)
        {
            // All loading of one proxy runs under LockObject, so two concurrent loads apply one
            // after the other rather than interleaving field copies.
            lock (LockObject)
            {
                // A resource object that is already loaded ignores any further data. Reload and
                // later loads therefore leave its fields unchanged. Non-resource objects are
                // refreshed on every call.
                if (IsLoaded && IsResourceObject)
                    return;

                // Logged unconditionally, not behind IsDebugEnabled, so every load records the
                // incoming OID before any remapping.
                Logger.DoLog("Loading FidShapeCross with OID: {0}", data.OID);

			    // Cleared while fields are copied and set again at the end. If any step in between
			    // throws, the proxy stays marked as not loaded.
			    IsLoaded = false;


				//Remap negative OID if required:
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before the base load and the cache registration, so the cache key
                // below is the remapped id, not the negative one.
                SetOid(data.OID);			        

				base.LoadData(data);
                // The proxy is registered in the cache before its fields are filled. Lookups
                // through the cache can reach it while the copy below is still in progress on this
                // thread.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Values are copied as they arrive. No range check is applied here, so a value
                // outside a RangeValue attribute's bounds is stored unchanged.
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
                _fieldStrokeWidth = data.StrokeWidth;
                _fieldStrokeWidthTol = data.StrokeWidthTol;
                _fieldExtension = data.Extension;
                _fieldExtensionTol = data.ExtensionTol;


				// Resource objects also go into the static non-server cache, the same cache
				// OnDeserialization fills for them.
				if (IsResourceObject) {
				    SessionInstance.ObjectCache.AddStaticNonServer( OID, this );
				}

                UpdateObjectType(ProxyTypes.ObjectType.FidShapeCross);

                // The completion hook sees the fully copied fields and the final OID, but runs
                // while IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refreshes the proxy from the service by OID, parent id and server object id. There is no
        /// transaction scope here. Because of LoadData's early return, a loaded resource object
        /// keeps its current values after a reload.
        /// </summary>
        public override void Reload()
        {
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross.Reload()");
			}


			for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
						continue;
					}

                    // The same triple of OID, ParentId and ServerObjectId addresses the object in
                    // every setter call as well.
                    var objData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    // LoadData runs inside the try, so a communication exception thrown while
                    // loading is handled by the same retry logic as one thrown by the service
                    // call.
                    LoadData(objData);

					SessionInstance.IsServiceAlive = true;
					break;			            

                }
                catch (CommunicationException exCommunication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                }
                catch (SocketException exSocket)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                }
                catch (Exception exGeneral)
                {
                    // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross.Reload(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }

        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(true)]
        public bool FeatureIsBright
        {
            // Getters return the cached field and never contact the service. The field changes
            // through the setter, LoadData, update notifications and Undo.
            get { return _fieldFeatureIsBright; }

            set
            {
                // An unchanged value returns before any transaction, server call or rollback
                // record, so assigning the current value costs nothing.
                if (_fieldFeatureIsBright.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The service is updated first. Only when set_FeatureIsBright returns
                            // is the old value handed to RollbackManager and the field
                            // overwritten. If the call throws, neither the rollback record nor the
                            // field changes, and a retry repeats the call with the same value.
                            GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldFeatureIsBright, ProxyTypes.PropertyId.FidShapeCross_FeatureIsBright, this);
	                        _fieldFeatureIsBright = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Committed once, after the loop, whether it ended with a successful call or
                    // by exhausting nLoop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Width
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Width")]
        [Attributes.RangeValue(0, 300)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.3)]
        public double Width
        {
            // The RangeValue(0, 300) attribute is metadata only. The setter sends any double to
            // the service without checking it, so values such as 450 or -1 reach set_Width
            // unchanged.
            get { return _fieldWidth; }

            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
                // over NaN, or -0.0 over 0.0, therefore returns here with no server call.
                if (_fieldWidth.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
	                        // RollbackManager receives the value from before the change, for
	                        // example 0.3 when 0.5 is being set, tagged with the Width property
	                        // id. IUndo.Undo later gets that pair back to restore the field.
	                        RollbackManager.Set(_fieldWidth, ProxyTypes.PropertyId.FidShapeCross_Width, this);
	                        _fieldWidth = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double Width: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commit is reached only when no exception other than a communication or
                    // socket error escaped the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Length
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Length")]
        [Attributes.RangeValue(0, 300)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(1.6)]
        public double Length
        {
            // Default 1.6, with a declared range of 0 to 300. The setter follows the same
            // send-then-record-then-store order as the other properties.
            get { return _fieldLength; }

            set
            {
                // Exact double comparison: 1.6 and a computed 1.6000000000000001 differ, so the
                // second assignment is sent to the service.
                if (_fieldLength.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The call runs inside the try, so a CommunicationException or
                            // SocketException from it leads to another pass with the same value
                            // rather than out of the setter.
                            GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldLength, ProxyTypes.PropertyId.FidShapeCross_Length, this);
	                        // The field is written only after both the service call and the
	                        // rollback record succeed, keeping the cached value in step with what
	                        // the service accepted.
	                        _fieldLength = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double Length: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // If the loop ended without a successful call, the scope is still committed
                    // and the field keeps its old value.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// SizeTolX
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("SizeTolX")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.2)]
        public double SizeTolX
        {
            // Declared range 0 to 100, default 0.2. Each pass of the loop below either sends the
            // value and breaks, waits through ForceCheckAlive and continues, or retries after
            // HandleCommunicationError.
            get { return _fieldSizeTolX; }

            set
            {
                // The early return also means that assigning the current value never opens a
                // transaction scope, so it adds nothing to an enclosing transaction.
                if (_fieldSizeTolX.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // Only exceptions other than CommunicationException and
                            // SocketException escape this setter, and those are logged before
                            // being rethrown.
                            GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.FidShapeCross_SizeTolX, this);
	                        // Because the rollback record precedes this assignment, the value
	                        // stored for rollback is the one that was current when the service
	                        // call succeeded.
	                        _fieldSizeTolX = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double SizeTolX: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// SizeTolY
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("SizeTolY")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.05)]
        public double SizeTolY
        {
            // Declared range 0 to 100, default 0.05. Same pattern as SizeTolX, sending to
            // set_SizeTolY under its own property id.
            get { return _fieldSizeTolY; }

            set
            {
                // A repeated assignment of 0.05 to a fresh proxy returns here, because the
                // initializer already holds 0.05.
                if (_fieldSizeTolY.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The value passed is the caller's value unchanged. No rounding or
                            // clamping happens between the setter and the channel.
                            GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.FidShapeCross_SizeTolY, this);
	                        _fieldSizeTolY = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double SizeTolY: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Committed after the loop ends. When a non-communication exception escapes,
                    // the using block disposes the scope without committing.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Open or closed
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Open or closed")]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool Open
        {
            // The Thickness documentation ties thickness to the open case, but nothing here links
            // Open and Thickness. Changing one never sends or alters the other.
            get { return _fieldOpen; }

            set
            {
                // bool.Equals holds only for an identical value, so only a real true/false change
                // reaches the service.
                if (_fieldOpen.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // As with every setter here, ServerObjectId and ParentId come from the
                            // base class and are read on each attempt.
                            GetChannel().set_Open(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldOpen, ProxyTypes.PropertyId.FidShapeCross_Open, this);
	                        _fieldOpen = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:bool Open: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // One commit per effective change, so setting Open and then Thickness commits
                    // two separate scopes unless an outer transaction is in progress.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Thickness of the feature if open
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Thickness of the feature if open")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.1)]
        public double Thickness
        {
            // Declared range 0 to 100, default 0.1. It is sent independently of Open.
            get { return _fieldThickness; }

            set
            {
                // Returning before the using block means no transaction scope is created or
                // disposed for an unchanged value.
                if (_fieldThickness.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // If the service rejects the value with a non-communication exception,
                            // it propagates after logging, and neither RollbackManager nor the
                            // field sees the new value.
                            GetChannel().set_Thickness(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldThickness, ProxyTypes.PropertyId.FidShapeCross_Thickness, this);
	                        _fieldThickness = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double Thickness: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Thickness tolerance
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Thickness tolerance")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.01)]
        public double ThicknessTol
        {
            // Declared range 0 to 100, default 0.01, the smallest default among the tolerances in
            // this class.
            get { return _fieldThicknessTol; }

            set
            {
                if (_fieldThicknessTol.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            GetChannel().set_ThicknessTol(OID, ParentId, ServerObjectId, value);
	                        // RollbackManager gets the previous tolerance and the ThicknessTol
	                        // property id. Undo matches on that id to restore this specific field.
	                        RollbackManager.Set(_fieldThicknessTol, ProxyTypes.PropertyId.FidShapeCross_ThicknessTol, this);
	                        _fieldThicknessTol = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double ThicknessTol: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Reached after break or after the attempts run out. In both cases the scope
                    // is committed.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Changes an object's color
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Changes an object's color")]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(null)]
        public Color Color
        {
            // Color is a System.Drawing struct, so the getter returns a copy of the stored value.
            get { return _fieldColor; }

            set
            {
                // Color.Equals compares the ARGB value together with the known-color and name
                // information. Color.Red and Color.FromArgb(255, 255, 0, 0) are therefore not
                // equal, and switching between them is sent to the service.
                if (_fieldColor.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The whole Color struct is passed to the channel. The rollback record
                            // below keeps the previous Color as a boxed value that Undo later
                            // casts back.
                            GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldColor, ProxyTypes.PropertyId.FidShapeCross_Color, this);
	                        _fieldColor = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commits the single color change, as the other setters do for their values.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// OffsetX
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("OffsetX")]
        [Attributes.RangeValue(-100, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
        public double OffsetX
        {
            // Declared range -100 to 100; OffsetX and OffsetY are the only properties here whose
            // declared range includes negative values. The default is 0.
            get { return _fieldOffsetX; }

            set
            {
                // -0.0 counts as equal to the initial 0.0, so assigning it does not reach the
                // service.
                if (_fieldOffsetX.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // Same addressing and retry behaviour as the other setters, with
                            // set_OffsetX as the service operation.
                            GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.FidShapeCross_OffsetX, this);
	                        _fieldOffsetX = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double OffsetX: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// OffsetY
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("OffsetY")]
        [Attributes.RangeValue(-100, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
        public double OffsetY
        {
            // Declared range -100 to 100, default 0. It mirrors OffsetX on the other axis.
            get { return _fieldOffsetY; }

            set
            {
                if (_fieldOffsetY.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // As with OffsetX, the sign is sent as given. A value such as -150 is
                            // not limited to the declared range before the call.
                            GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.FidShapeCross_OffsetY, this);
	                        _fieldOffsetY = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double OffsetY: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commit follows the loop, so a change from a completed pass is committed
                    // together with any enclosing transaction work.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// StrokeWidth
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("StrokeWidth")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.5)]
        public double StrokeWidth
        {
            // Declared range 0 to 100, default 0.5, the largest default among the width-like
            // values in this class.
            get { return _fieldStrokeWidth; }

            set
            {
                if (_fieldStrokeWidth.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // Send first, record second, store last. A failure at the send step
                            // leaves both the rollback history and the cached value untouched.
                            GetChannel().set_StrokeWidth(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldStrokeWidth, ProxyTypes.PropertyId.FidShapeCross_StrokeWidth, this);
	                        _fieldStrokeWidth = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double StrokeWidth: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// StrokeWidthTol
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("StrokeWidthTol")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.05)]
        public double StrokeWidthTol
        {
            // Declared range 0 to 100, default 0.05.
            get { return _fieldStrokeWidthTol; }

            set
            {
                if (_fieldStrokeWidthTol.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // A SocketException from this call is handled the same way as a
                            // CommunicationException, by HandleCommunicationError with nLoop by
                            // ref.
                            GetChannel().set_StrokeWidthTol(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldStrokeWidthTol, ProxyTypes.PropertyId.FidShapeCross_StrokeWidthTol, this);
	                        _fieldStrokeWidthTol = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double StrokeWidthTol: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // The scope is committed once the loop exits, whether or not the last pass
                    // succeeded.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
        public double Extension
        {
            // Declared range 0 to 100, default 0.0. The documentation describes 0.0 as a single
            // cross and a larger value as a double cross, but the setter treats every value alike.
            get { return _fieldExtension; }

            set
            {
                // Comparison is exact, so a change from 0.0 to a tiny positive value such as 1e-9
                // is sent to the service.
                if (_fieldExtension.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The service receives the raw extension value. No related property,
                            // such as ExtensionTol, is adjusted alongside it.
                            GetChannel().set_Extension(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldExtension, ProxyTypes.PropertyId.FidShapeCross_Extension, this);
	                        _fieldExtension = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double Extension: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// ExtensionTol
        /// </summary>
        [Attributes.Model(true)]
        [Attributes.Documentation("ExtensionTol")]
        [Attributes.RangeValue(0, 100)]
        [Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [DefaultValue(0.05)]
        public double ExtensionTol
        {
            // Declared range 0 to 100, default 0.05. This is the last of the fifteen mirrored
            // properties.
            get { return _fieldExtensionTol; }

            set
            {
                if (_fieldExtensionTol.Equals(value))
	            {
	                return;
	            }

                // Ensure a transaction is in progress if transactions are turned on...
                using (var transactionScope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

					for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
								continue;
							}

                            // The new tolerance goes to the service first, then the old one to
                            // RollbackManager, then into the field, as in every setter of this
                            // class.
                            GetChannel().set_ExtensionTol(OID, ParentId, ServerObjectId, value);
	                        RollbackManager.Set(_fieldExtensionTol, ProxyTypes.PropertyId.FidShapeCross_ExtensionTol, this);
	                        _fieldExtensionTol = value;


							SessionInstance.IsServiceAlive = true;
							break;			            

                        }
                        catch (CommunicationException exCommunication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                        }
                        catch (SocketException exSocket)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                        }
                        catch (Exception exGeneral)
                        {
                            // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross:double ExtensionTol: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commits the change. An exception that escaped the loop leaves this line
                    // unreached.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Reports this proxy's association id to the service as an int. _aid is set by the
        /// constructors that take an association id. This method opens no transaction scope but has
        /// the same retry loop as the others.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross.OnUpdatedAssociation()");
			}


			for (var nLoop = 0; nLoop < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						// Oh, oh, service is known to be dead, wait for it to be up before replaying/resuming message!!!
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nLoop );
						continue;
					}

					// The enum is cast to int for the wire call. ServerObjectId and ParentId are
					// read at call time, not when the association was stored.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);

					SessionInstance.IsServiceAlive = true;
					break;			            

                }
                catch (CommunicationException exCommunication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exCommunication, SessionInstance );
                }
                catch (SocketException exSocket)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nLoop , exSocket, SessionInstance );
                }
                catch (Exception exGeneral)
                {
                    // Let logging harness log unknown exceptions...
	                    Logger.DoLog("FidShapeCross.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the channel on every call by contract name and the current SessionInstance. A
        /// proxy therefore talks to its own session's channel, and a channel replaced in the
        /// session manager is used on the next call.
        /// </summary>
        private ServiceContractBusinessObjects.IFidShapeCross GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ServiceContractBusinessObjects.IFidShapeCross>("IFidShapeCross", SessionInstance );
        }

        /// <summary>
        /// Exposes the same session-specific channel that the setters and constructors use, typed
        /// as object for the IProxy interface.
        /// </summary>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
           return GetChannel();
        }

	    /// <summary>
        /// Method processes notifications for creation of an object.
        /// </summary>
        /// <param name="notificationCreate">Notification data</param>
		internal override void ProcessCreateNotification(ProxyArchDataNotifications.NotificationCreateSubObject notificationCreate)
		{
			ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId) notificationCreate.AID_Int;


			// All create handling is left to the custom hook, which receives the full
			// notification.
			OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// Delete handling also belongs entirely to the custom hook, whose bool result is returned
        /// unchanged to the caller.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		/// <summary>
		/// Applies the packets in order. Known property ids update the matching field through
		/// SetVersionAndUpdate with the packet's version. Unknown ids go to the custom hook. No
		/// server call is made here.
		/// </summary>
		internal override void ProcessUpdateNotification(ProxyArchDataNotifications.NotificationUpdate notificationUpdate)
		{
			foreach (ProxyArchDataNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
			    int nVersion = packet.Version;
			    // The packet carries the property id as an int, which is cast to the PropertyId
			    // enum. An id with no case below goes to the default branch.
			    switch ((ProxyTypes.PropertyId) packet.PropertyId_Int)
				{
						//Primitive Types:
						case ProxyTypes.PropertyId.FidShapeCross_FeatureIsBright:
						    // The cast unboxes NewValue and needs an exact match. A boxed value of
						    // another type throws InvalidCastException and stops processing of the
						    // remaining packets.
						    SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.FidShapeCross_FeatureIsBright, nVersion, ref _fieldFeatureIsBright,(Boolean)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Width:
						    // (Double) on a boxed Int32 also throws, so numeric values must arrive
						    // boxed as double, for example 0.5 rather than an integer 1.
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_Width, nVersion, ref _fieldWidth,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Length:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_Length, nVersion, ref _fieldLength,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_SizeTolX:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_SizeTolX, nVersion, ref _fieldSizeTolX,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_SizeTolY:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_SizeTolY, nVersion, ref _fieldSizeTolY,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Open:
						    SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.FidShapeCross_Open, nVersion, ref _fieldOpen,(Boolean)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Thickness:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_Thickness, nVersion, ref _fieldThickness,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_ThicknessTol:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_ThicknessTol, nVersion, ref _fieldThicknessTol,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Color:
							// Color is read from the packet's ColorValue instead of NewValue and
							// assigned directly. The packet's version is not passed anywhere for
							// this property.
							_fieldColor = packet.ColorValue;
							break;
						case ProxyTypes.PropertyId.FidShapeCross_OffsetX:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_OffsetX, nVersion, ref _fieldOffsetX,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_OffsetY:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_OffsetY, nVersion, ref _fieldOffsetY,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_StrokeWidth:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_StrokeWidth, nVersion, ref _fieldStrokeWidth,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_StrokeWidthTol:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_StrokeWidthTol, nVersion, ref _fieldStrokeWidthTol,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_Extension:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_Extension, nVersion, ref _fieldExtension,(Double)packet.NewValue);
							break;
						case ProxyTypes.PropertyId.FidShapeCross_ExtensionTol:
						    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.FidShapeCross_ExtensionTol, nVersion, ref _fieldExtensionTol,(Double)packet.NewValue);
							break;

						default:
							// Ids for other properties are handed to the custom hook, so a packet
							// for a property this class does not mirror does not throw here.
							OnCustomProcessUpdateNotification(packet);
							break;
			    }
 			}
        }



        /// <summary>
        /// FindObject implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalFindObject() method.
		/// </remarks>
		public override ProxyArchInterfaces.IObject FindObject(int nOid)
		{
		    // Public search entry point. The real work happens in InternalFindObject; this wrapper
		    // adds start, result and error logging.
		    ProxyArchInterfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting FidShapeCross[{1}]:FindObject({0})", nOid, OID);
			}

			// The finally block runs even when InternalFindObject throws. foundObject is then
			// still null, so a "did not find" message is logged before the exception propagates.
			try
			{
			    foundObject = InternalFindObject(nOid);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.FindObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    // The start message appears only with debug logging on, but the result
                    // messages are logged every time.
                    Logger.DoLog("FidShapeCross[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeCross[{1}].FindObject({0}) did not find Object", nOid, OID);
	}
	}

			return foundObject;
		}

        /// <summary>
        /// FindObjectDeep implementation.
        /// Searches including all sub levels.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalFindObjectDeep() method.
		/// </remarks>
		public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
		{
		    // Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep, which also
		    // matches this proxy's own OID first.
		    ProxyArchInterfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting FidShapeCross[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			// An exception from the deep search is logged at error level here and rethrown
			// unchanged.
			try
			{
			    foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("FidShapeCross[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeCross[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
	}
	}

			return foundObject;
		}

        /// <summary>
        /// GetChildServerObjects implementation.
        /// </summary>	
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalGetChildServerObjects() method.
		/// </remarks>
	    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		    // A null dictionary is rejected before any logging or hook call.
		    if (dictServerObjects == null) 
                throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting FidShapeCross[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
	            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
	            // The count is the dictionary's total size, which includes entries the caller
	            // added before this call, not only those added here. It is logged even after an
	            // exception.
	            Logger.DoLog("FidShapeCross[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
		}

        /// <summary>
        /// GetChildSubObjects implementation.
        /// </summary>	
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalGetChildSubObjects() method.
		/// </remarks>
        public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
		    // Unlike the other wrappers, this one writes no start or result log. Only a failure is
		    // logged, before being rethrown.
		    if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
	            InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
		}

        /// <summary>
        /// FindServerObject implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalFindServerObject() method.
		/// </remarks>
        public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
		{
		    // Unlike FindObject, the server-object search does no self-check. It relies entirely
		    // on InternalFindServerObject and its hook.
		    ProxyArchInterfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting FidShapeCross[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
			    foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.FindServerObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                // As in FindObject, a thrown exception leaves foundObject null, so the not-found
                // message is logged before the exception leaves the method.
                if (foundObject != null)
                {
                    Logger.DoLog("FidShapeCross[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeCross[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
	}
	}

			return foundObject;
		}

        /// <summary>
        /// IsReferencedInHierarchy implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// It uses the manually-written portion of any type through the InternalIsReferencedInHierarchy() method.
		/// </remarks>
        public override bool IsReferencedInHierarchy(int nOid)
		{
		    // Starts as false, so if InternalIsReferencedInHierarchy throws, the finally block
		    // logs "returning: False" before the exception propagates.
		    bool blnResult = false;

			if (Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting FidShapeCross[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
			    blnResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
			finally
			{
	            Logger.DoLog("FidShapeCross[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnResult, OID);
			}

			return(blnResult);
		}

        /// <summary>
        /// Undo. Server changes are cleared on committing.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Only the first entry of the undo operation is read. Its id selects the field, and
            // its value is the one RollbackManager stored before the change.
            ProxyArchRollback.UndoProperty property = operation[0];

            var eProperty = property.Id;
            object value = property.Value;

            #pragma warning disable 219
            #pragma warning disable 164

            // Each case logs the current and stored values, keeps the current value in a local,
            // then writes the stored value into the field. Only the local field changes; no
            // channel call is made.
            switch (eProperty)
            {
                //Primitive Types:
                case ProxyTypes.PropertyId.FidShapeCross_FeatureIsBright: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + value + "].", "Undo");  object fieldFeatureIsBright = _fieldFeatureIsBright; _fieldFeatureIsBright = (Boolean) value;  value = fieldFeatureIsBright; break;
                // Worked example: after Width is set from 0.3 to 0.5, RollbackManager holds 0.3.
                // Undo logs Value 0.5 and Orig Value 0.3, then _fieldWidth becomes 0.3.
                case ProxyTypes.PropertyId.FidShapeCross_Width: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");  object fieldWidth = _fieldWidth; _fieldWidth = (Double) value;  value = fieldWidth; break;
                case ProxyTypes.PropertyId.FidShapeCross_Length: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");  object fieldLength = _fieldLength; _fieldLength = (Double) value;  value = fieldLength; break;
                case ProxyTypes.PropertyId.FidShapeCross_SizeTolX: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + value + "].", "Undo");  object fieldSizeTolX = _fieldSizeTolX; _fieldSizeTolX = (Double) value;  value = fieldSizeTolX; break;
                case ProxyTypes.PropertyId.FidShapeCross_SizeTolY: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + value + "].", "Undo");  object fieldSizeTolY = _fieldSizeTolY; _fieldSizeTolY = (Double) value;  value = fieldSizeTolY; break;
                // The unbox must match the stored type exactly. A boolean property needs a boxed
                // bool, otherwise InvalidCastException leaves the field unchanged.
                case ProxyTypes.PropertyId.FidShapeCross_Open: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOpen + "] Orig Value = [" + value + "].", "Undo");  object fieldOpen = _fieldOpen; _fieldOpen = (Boolean) value;  value = fieldOpen; break;
                case ProxyTypes.PropertyId.FidShapeCross_Thickness: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldThickness + "] Orig Value = [" + value + "].", "Undo");  object fieldThickness = _fieldThickness; _fieldThickness = (Double) value;  value = fieldThickness; break;
                case ProxyTypes.PropertyId.FidShapeCross_ThicknessTol: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + value + "].", "Undo");  object fieldThicknessTol = _fieldThicknessTol; _fieldThicknessTol = (Double) value;  value = fieldThicknessTol; break;
                // The stored value is a boxed Color, which is unboxed back to the struct,
                // restoring the full color including any known-color name.
                case ProxyTypes.PropertyId.FidShapeCross_Color: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");  object fieldColor = _fieldColor; _fieldColor = (Color) value;  value = fieldColor; break;
                case ProxyTypes.PropertyId.FidShapeCross_OffsetX: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");  object fieldOffsetX = _fieldOffsetX; _fieldOffsetX = (Double) value;  value = fieldOffsetX; break;
                case ProxyTypes.PropertyId.FidShapeCross_OffsetY: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");  object fieldOffsetY = _fieldOffsetY; _fieldOffsetY = (Double) value;  value = fieldOffsetY; break;
                case ProxyTypes.PropertyId.FidShapeCross_StrokeWidth: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldStrokeWidth + "] Orig Value = [" + value + "].", "Undo");  object fieldStrokeWidth = _fieldStrokeWidth; _fieldStrokeWidth = (Double) value;  value = fieldStrokeWidth; break;
                case ProxyTypes.PropertyId.FidShapeCross_StrokeWidthTol: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldStrokeWidthTol + "] Orig Value = [" + value + "].", "Undo");  object fieldStrokeWidthTol = _fieldStrokeWidthTol; _fieldStrokeWidthTol = (Double) value;  value = fieldStrokeWidthTol; break;
                case ProxyTypes.PropertyId.FidShapeCross_Extension: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldExtension + "] Orig Value = [" + value + "].", "Undo");  object fieldExtension = _fieldExtension; _fieldExtension = (Double) value;  value = fieldExtension; break;
                case ProxyTypes.PropertyId.FidShapeCross_ExtensionTol: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldExtensionTol + "] Orig Value = [" + value + "].", "Undo");  object fieldExtensionTol = _fieldExtensionTol; _fieldExtensionTol = (Double) value;  value = fieldExtensionTol; break;

                // Property ids not mirrored by this class go to the custom undo hook with the
                // stored value.
                default:
                    value = OnCustomUndo(eProperty, value);
                    break;
            }
	        #pragma warning restore 219
	        #pragma warning restore 164
        }

        /// <summary>
        /// A matching OID returns this proxy at once. Otherwise the search goes to
        /// OnInternalFindObject and returns whatever that hook yields.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
	            if (OID == nOid) 	
	                return (ProxyArchInterfaces.IObject) this;

	            ProxyArchInterfaces.IObject foundObject = null;
	
	            foundObject = OnInternalFindObject(nOid);

	            return foundObject;
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
	    }

        /// <summary>
        /// FindObjectDeep implementation.
        /// Searches including all sub levels.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// This internal find object method is called from both FindObject and FindObjectDeep and allows searching across the entire object model.
		/// </remarks>
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Same self-match as InternalFindObject. Only a non-matching OID reaches the deep
			// hook, which covers lower levels.
			try
			{
	            ProxyArchInterfaces.IObject foundObject = null;

	            if (OID == nOid) 	
	                return (ProxyArchInterfaces.IObject) this;

	            foundObject = OnInternalFindObjectDeep(nOid);

	            return foundObject;
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
	    }

        /// <summary>
        /// Server FindObject method implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// This internal find object method is called from both FindObject and searches the server objects (not sub objects).
		/// </remarks>
        public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
			// No self-check here. The result depends only on OnInternalFindServerObject, so a
			// server-object id equal to this proxy's OID does not return this proxy.
			try
			{
				ProxyArchInterfaces.IObject foundObject = null;

				foundObject = OnInternalFindServerObject(nServerObjectId);

	            return foundObject;
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// GetChildServerObjects implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// This internal get child objects  method is called from both GetChildServerObjects. It only works for server built types.
		/// </remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
	            // nHierarchyLevel is a value parameter, so the increment affects only the hook
	            // call. A caller passing 2 sees the hook receive 3, while its own variable stays
	            // 2.
	            nHierarchyLevel++;
	            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
		}

        /// <summary>
        /// GetChildSubObjects implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// This internal get child objects  method is called from both GetChildSubObjects and GetDependentChildObjects. It only works for server built types.
		/// Dependent objects are for example subcollections etc. (anything that fully depends on this object being alive).
		/// </remarks>
	    public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			try
			{
				// This proxy is added before any children, so the list starts with it. List.Add
				// does not check for duplicates, so calling twice with the same list adds this
				// proxy twice.
				childObjects.Add(this);
	            OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
		}

        /// <summary>
        /// IsReferencedInHierarchy implementation.
        /// </summary>		
        /// <remarks>
        /// This method has been added to make all types conformant with the Siplace Object Model.
        /// This method is used to figure out circular reference issues in containment hierarchies.
		/// </remarks>
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
	            // A matching OID returns true without calling the hook. Any other OID is answered
	            // by OnInternalIsReferencedInHierarchy.
	            if (OID == nOid) 	
	                return true;

	            return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exGeneral)
			{
			    // Let logging harness log unknown exceptions...
                Logger.DoLog("FidShapeCross.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
	    }

	}
}
