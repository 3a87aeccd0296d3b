/*
 * Client-side proxy for a circular lead feature: four settings (a brightness-contrast flag,
 * diameter, diameter tolerance and color) are stored on a remote service and mirrored in local
 * fields. Constructors either create the remote object or take data already fetched, and every
 * path that receives server data goes through LoadData, which fixes the OID, registers the
 * instance in the session's object cache and copies the fields. Property setters, Reload and
 * OnUpdatedAssociation share one retry loop: if the service is marked dead it is probed, otherwise
 * the call goes to the channel from GetChannel, the service is marked alive and the loop stops.
 * Setters record the previous value with RollbackManager, and IUndo.Undo writes a recorded value
 * back into the field. Incoming update notifications overwrite fields without a channel call, and
 * the find and child-collection methods check this object first and otherwise defer to base-class
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Configuration;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using DataItf = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using ContractsService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

    using System.Net.Sockets;

    /// <summary>
    /// Binary-serializable; after deserialization, IDeserializationCallback.OnDeserialization
    /// assigns the session, puts resource objects back in the cache and restores parent links.
    /// </summary>
    [System.Serializable]
	public sealed class LeadPolygonCircle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		#region Fields

		/// <summary>
		/// No initializer, so this starts as default(Color), which is Color.Empty, until LoadData
		/// or an update notification assigns it.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties (true, 0.15,
		/// 0.005), so an instance whose fields were never filled from server data reports those
		/// defaults.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		private double _fieldDiameter = 0.15;
		private double _fieldDiameterTol = 0.005;

		#endregion

		#region Constructors

        /// <summary>
        /// Constructor for non SmartBoard (client) objects.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPolygonCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor)
        {
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }

            // Start transaction scope (for implicit transactions only)
            using(var transactionScope = new TransactionScope(SessionInstance))
            {
    	        // Retry loop used by every remote operation in this class. nRetryAttempts is
    	        // passed by ref to both helpers, so they can change how many passes remain. A
    	        // successful pass breaks out. If the count reaches MaxNumberOfRetryAttempts
    	        // without success and no exception escapes, the loop just ends and Commit below
    	        // still runs.
    	        for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
    	        {
        	        try
        	        {
            	        // When the session marks the service as down and is not initializing, this
            	        // pass only probes connectivity and makes no create call; a later pass
            	        // tries the create again.
            	        if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
            	        {
                	        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
            	        }
            	        else
            	        {
							// Only non-null arguments overwrite the new contract object; a null
							// argument leaves that value as the contract object starts. Example:
							// (true, 0.2, null, null) sets FeatureIsBright to true and Diameter to
							// 0.2 and leaves tolerance and color untouched.
							var data = new Contracts.Data.Business.Objects.LeadPolygonCircle();
					        if(bFeatureIsBright != null)
					        {
						        data.FeatureIsBright = (bool)bFeatureIsBright;
					        }
					        if(dDiameter != null)
					        {
						        data.Diameter = (double)dDiameter;
					        }
					        if(dDiameterTol != null)
					        {
						        data.DiameterTol = (double)dDiameterTol;
					        }
					        if(objColor != null)
					        {
						        data.Color = (System.Drawing.Color)objColor;
					        }

							// The server creates the object from the initial data and returns its
							// state. LoadData copies that state into the fields and registers the
							// instance under the returned OID.
							LoadData(GetChannel().CreateWithInitialData( data ) );

                	        // Reaching this line means the call succeeded, so the service is
                	        // marked alive for later operations before the loop ends.
                	        SessionInstance.IsServiceAlive = true;
                	        break;
            	        }
        	        }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures go to the helper with the attempt
                        // counter and the session, and are treated as grounds for another pass.
                        // They are not rethrown here.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
        	        catch(Exception ex)
        	        {
        		        // Any other exception is logged and rethrown unchanged. No further
        		        // attempts are made, and Commit is skipped, so the scope is disposed
        		        // without being committed.
        		        Logger.DoLog("LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!",Logger.LogLevel.Error,ex);
						throw;
        	        }
    	        }

                // Reached only when the loop ends without an escaping exception.
                transactionScope.Commit();
            } // using
        }

	    /// <summary>
        /// Constructor for SmartBoard (server) objects.
        /// </summary>
        public LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same flow as the obsolete initial-data constructor, except that the session comes in
            // explicitly through the base constructor and is the SessionInstance used below.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }

            // Start transaction scope (for implicit transactions only)
            using(var transactionScope = new TransactionScope(SessionInstance))
            {
    	        for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
    	        {
        	        try
        	        {
            	        if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
            	        {
                	        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
            	        }
            	        else
            	        {
							// As above, only the non-null arguments are copied onto the contract
							// object sent to the server.
							var data = new Contracts.Data.Business.Objects.LeadPolygonCircle();
					        if(bFeatureIsBright != null)
					        {
						        data.FeatureIsBright = (bool)bFeatureIsBright;
					        }
					        if(dDiameter != null)
					        {
						        data.Diameter = (double)dDiameter;
					        }
					        if(dDiameterTol != null)
					        {
						        data.DiameterTol = (double)dDiameterTol;
					        }
					        if(objColor != null)
					        {
						        data.Color = (System.Drawing.Color)objColor;
					        }

							// The returned server state passes through LoadData, so the OID and
							// cache registration come from the server's answer.
							LoadData(GetChannel().CreateWithInitialData( data ) );

                	        SessionInstance.IsServiceAlive = true;
                	        break;
            	        }
        	        }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
        	        catch(Exception ex)
        	        {
        		        // Unexpected errors are logged and rethrown, which skips Commit for this
        		        // scope.
        		        Logger.DoLog("LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
						throw;
        	        }
    	        }

                transactionScope.Commit();
            } // using
        }

        // from IDeserializationCallback
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The shared deserialization session is assigned first, because the _session and
            // IsResourceObject checks below are made after this call.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            if ((_session != null) && this.IsResourceObject)
            {
                // Only resource objects go back into the static non-server cache, keyed by OID.
                // Other deserialized objects are not re-registered here.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor for non SmartBoard (client) objects.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPolygonCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPolygonCircle()
        {
            // Unlike the initial-data constructors, this one opens no transaction scope and
            // returns directly from the loop on success.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle()");
            }

	        for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
	        {
        	    try
        	    {
        		    if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
        		    {
        			    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
        		    }
        		    else
				    {
					    // Create() sends no initial values, so every field comes from what the
					    // server returns.
					    LoadData((GetChannel().Create()));

                	    SessionInstance.IsServiceAlive = true;
        		        return;
        		    }
        	    }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
			    catch(Exception ex)
			    {
				    Logger.DoLog("LeadPolygonCircle(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
			    }
	        }
        }

        /// <summary>
        /// Constructor for SmartBoard (server) objects.
        /// </summary>
        public LeadPolygonCircle(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Explicit-session counterpart of the parameterless constructor: there is no
            // transaction scope, and it returns from the loop on success.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle()");
            }

	        for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
	        {
        	    try
        	    {
        		    if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
        		    {
        			    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
        		    }
        		    else
				    {
					    // The server's newly created object is loaded into this instance, with the
					    // OID and fields taken from the reply.
					    LoadData((GetChannel().Create()));

                	    SessionInstance.IsServiceAlive = true;
        		        return;
        		    }
        	    }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
			    catch(Exception ex)
			    {
				    Logger.DoLog("LeadPolygonCircle(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
					throw;
			    }
	        }
        }

		/// <summary>
        /// Constructor for Top Server->Child Server object copy.
        /// </summary>
		internal LeadPolygonCircle(DataItf.LeadPolygonCircle data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
			// isCreatedBy is true only here; the AssociationId and notification constructors pass
			// false.
			SetParent(parent, isCreatedBy: true);

	        // The data already came from the top server, so no channel call is made. LoadData sets
	        // the OID and fields.
	        LoadData(data);

			// The cache registration follows LoadData, after the OID and fields are set.
			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
        /// Constructor for Top Server->Child Server object copy with AssociationId set.
        /// </summary>
		internal LeadPolygonCircle(DataItf.LeadPolygonCircle data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
			SetParent(parent, isCreatedBy: false);

	        LoadData(data);

            // _aid is assigned after LoadData, which does not touch it. OnUpdatedAssociation later
            // sends this value to the server as an int.
            _aid = aid;

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for notification handling.
        /// </summary>
        internal LeadPolygonCircle(ProxyArch.Interfaces.IObject parent, ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
			// No data object is loaded on this path. The type is set explicitly, and field values
			// come only from update packets carried in the create notification.
			SetParent(parent, isCreatedBy: false);

            UpdateObjectType(Types.ObjectType.LeadPolygonCircle);

            // With no update packets, the fields keep their initial defaults.
            if(notificationCreate.NotificationUpdate != null)
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // Marked loaded directly, because LoadData is never called here. For a resource object
            // this also makes any later LoadData return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
        /// Constructor for notification handling.
        /// </summary>
        internal LeadPolygonCircle(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
			// Builds a loaded placeholder tied to an association. No data is read, so the fields
			// keep their defaults until update notifications change them.
			SetParent(parent, isCreatedBy: false);

            UpdateObjectType(Types.ObjectType.LeadPolygonCircle);

            _aid = aid;
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
        /// Load data from base object.  Default implementation (can be overridden).
        /// </summary>
        internal override void LoadDataFromBase(ContractsData.Architecture.BaseClasses.ObjectBase data)
        {
			// The as-cast yields null for any other contract type, and such data is ignored
			// without loading anything.
			var localData = data as DataItf.LeadPolygonCircle;
	        if(localData != null)
	        {
				LoadData(localData);
	        }
        }

        /// <summary>
        ///  Load data of this instance.
        /// </summary>
        internal void LoadData(DataItf.LeadPolygonCircle data)
        {
	        // The whole load runs under LockObject, so two loads of the same instance cannot
	        // interleave.
	        lock(LockObject)
	        {
		        // A resource object loads only once: after IsLoaded becomes true, later calls,
		        // including those from Reload, leave its fields unchanged. Non-resource objects
		        // are loaded again on every call.
		        if( IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading LeadPolygonCircle with OID: {0}", data.OID);

		        // IsLoaded stays false while the copy runs and becomes true only at the end; if
		        // any step throws, it remains false.
		        IsLoaded = false;

                // A negative OID is looked up in the session's MapOids, and when it is found the
                // mapped value replaces it on the data object before SetOid. Example: data.OID -4
                // with MapOids[-4] = 5120 is stored as 5120. A negative OID with no entry is kept
                // unchanged.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
				// SetOid runs before base.LoadData and the cache calls, so all of them see the
				// final OID.
				SetOid(data.OID);

                base.LoadData(data);

                // Every loaded instance goes into the newly-created non-server cache under its
                // OID; resource objects are also added to the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

		        // Values are copied straight into the fields, bypassing the setters, so no channel
		        // call and no rollback record is made.
		        _fieldFeatureIsBright = data.FeatureIsBright;
		        _fieldDiameter = data.Diameter;
		        _fieldDiameterTol = data.DiameterTol;
		        _fieldColor = data.Color;

		        if(IsResourceObject)
		        {
			        SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
		        }

				// The type is set and the OnLoadDataComplete hook runs before IsLoaded becomes
				// true.
				UpdateObjectType(Types.ObjectType.LeadPolygonCircle);

                OnLoadDataComplete(data);

		        IsLoaded = true;
	        }
        }

        /// <summary>
        /// Reload entire object from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current state by OID, ParentId and ServerObjectId and passes it through
            // LoadData. For an already-loaded resource object, LoadData returns early and the
            // fields do not change.
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle.Reload()");
            }

	        // Same retry protocol as the constructors. There is no transaction scope, and the
	        // method returns on the first successful fetch.
	        for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
	        {
        	    try
        	    {
        		    if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
        		    {
        			    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
        		    }
        		    else
				    {
					    var data = GetChannel().
                	        Reload(OID, ParentId, ServerObjectId);

					    LoadData(data);

                        SessionInstance.IsServiceAlive = true;
        		        return;
        		    }
        	    }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
			    catch(Exception ex)
			    {
				    Logger.DoLog("LeadPolygonCircle.Reload(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
			    }
	        }
        }

        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [DefaultValue(true)]
        public bool FeatureIsBright
        {
            get { return _fieldFeatureIsBright; }
            set
            {
				// An equal value returns at once, with no server call, no rollback record and no
				// transaction scope.
				if (_fieldFeatureIsBright.Equals(value)) return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The server is updated first, then the old value is recorded,
                                // then the field changes. If the channel call throws, neither the
                                // rollback record nor the local field is touched.
                                GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);

                                // Records the value from before the change under the same
                                // PropertyId that IUndo.Undo switches on.
                                RollbackManager.Set(this._fieldFeatureIsBright, PropertyId.LeadPolygonCircle_FeatureIsBright, this);

                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPolygonCircle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Reached when the loop ends. If every pass was used up by retries, the field
                    // keeps its old value, but the scope is still committed.
                    transactionScope.Commit();
                } // using 
			}
        }

        /// <summary>
        /// Diameter of the lead.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Diameter of the lead.")]
        [DefaultValue(0.15)]
	    [RangeValue(0.0, 1000.0)]
        public double Diameter
        {
            get { return _fieldDiameter; }
            set
            {
				// Double.Equals compares exact values, so 0.15 against 0.1500001 counts as a
				// change and goes to the server. The 0.0 to 1000.0 range is declared only by the
				// RangeValue attribute; this setter applies no check of its own.
				if (_fieldDiameter.Equals(value)) return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Same ordering as FeatureIsBright: server call, then rollback
                                // record, then field update.
                                GetChannel().set_Diameter(OID, ParentId, ServerObjectId, value);

                                RollbackManager.Set(this._fieldDiameter, PropertyId.LeadPolygonCircle_Diameter, this);

                                _fieldDiameter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPolygonCircle:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                } // using 
			}
        }

        /// <summary>
        /// Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [DefaultValue(0.005)]
	    [RangeValue(0.0, 100.0)]
        public double DiameterTol
        {
            get { return _fieldDiameterTol; }
            set
            {
				// Same protocol as Diameter; the attribute range for the tolerance is 0.0 to
				// 100.0.
				if (_fieldDiameterTol.Equals(value)) return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The new tolerance reaches the server before it is recorded or
                                // stored locally.
                                GetChannel().set_DiameterTol(OID, ParentId, ServerObjectId, value);

                                RollbackManager.Set(this._fieldDiameterTol, PropertyId.LeadPolygonCircle_DiameterTol, this);

                                _fieldDiameterTol = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPolygonCircle:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                } // using 
			}
        }

        /// <summary>
        /// Color of the lead.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Color of the lead.")]
        [DefaultValue(null)]
        public System.Drawing.Color Color
        {
            get { return _fieldColor; }
            set
            {
				// Color.Equals compares more than the ARGB value, so Color.Red and
				// Color.FromArgb(255, 0, 0) count as different here and trigger a server call.
				if (_fieldColor.Equals(value)) return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The color goes to the server first; a failure here leaves the
                                // field and rollback records unchanged.
                                GetChannel().set_Color(OID, ParentId, ServerObjectId, value);

                                RollbackManager.Set(this._fieldColor, PropertyId.LeadPolygonCircle_Color, this);

                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPolygonCircle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                } // using 
			}
        }

		/// <summary>
		/// Tells the server the current AssociationId using the same retry loop, but without a
		/// transaction scope; the loop ends after the first successful call.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
            if( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadPolygonCircle.OnUpdatedAssociation()");
            }

			for(int nRetryAttempts = 0 ; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts ; nRetryAttempts++)
			{
                try
                {
				    if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
				    {
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
				    }
				    else
				    {
					    // The association id travels as its int value, (int)_aid.
					    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

                        SessionInstance.IsServiceAlive = true;

					    break;
				    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
			    catch(Exception ex)
			    {
				    Logger.DoLog("LeadPolygonCircle.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
			    }
			}
		}

        #endregion

		#region Private Methods

		/// <summary>
		/// Nothing is cached in this class: each remote operation asks SessionManager for a channel
		/// keyed by the interface name and the current session.
		/// </summary>
		private ContractsService.Business.Objects.ILeadPolygonCircle GetChannel()
		{
            return SessionManager.GetChannel<ContractsService.Business.Objects.ILeadPolygonCircle>("ILeadPolygonCircle", SessionInstance);
		}

        #endregion

        #region IProxy Members

        /// <summary>
        /// Exposes the same service channel the setters use, so callers through IProxy reach the
        /// remote object directly.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Notification Implementation

        /// <summary>
        /// Process create notification.
        /// </summary>
        internal override void ProcessCreateNotification(ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // do not remove... for future purposes
            AssociationId assocId = (AssociationId) notificationCreate.AID_Int;

            // Nothing on this object is changed; the OnCustomProcessCreateNotification hook
            // handles it.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process delete notification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The hook's result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process update Notification.
        /// </summary>
        internal override void ProcessUpdateNotification(ContractsData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so when one notification carries two packets for the
            // same property, the later one is handled last.
            foreach(ContractsData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;

                // The integer id is cast to PropertyId; ids other than this class's four go to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.LeadPolygonCircle_FeatureIsBright:
                        // The value is unboxed with a direct cast and handed to
                        // SetVersionAndUpdate with the packet's version and a ref to the field. A
                        // NewValue of another boxed type throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.LeadPolygonCircle_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)packet.NewValue);
                        break;
                    case PropertyId.LeadPolygonCircle_Diameter:
                        SetVersionAndUpdate(PropertyId.LeadPolygonCircle_Diameter, version, ref _fieldDiameter, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadPolygonCircle_DiameterTol:
                        SetVersionAndUpdate(PropertyId.LeadPolygonCircle_DiameterTol, version, ref _fieldDiameterTol, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadPolygonCircle_Color:
					    // Color is read from the dedicated ColorValue member, not NewValue, and
					    // assigned directly without passing the packet's version along.
					    _fieldColor = packet.ColorValue;
                        break;
                    default:
                    // Property ids this class does not own are left to the hook.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        #endregion

        #region Find Child Object (by OID) Implementation
        /// <summary>
        /// Find a child object (by OID).
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // Public wrapper: it logs, delegates to InternalFindObject and logs the outcome in
            // finally. If the search throws, retVal is still null, so the not-found message is
            // logged before the exception propagates.
            ProxyArch.Interfaces.IObject retVal = null;

            if( Logger.IsDebugEnabled )
            {
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindObject({0})",nOid,OID);
            }

			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if( retVal != null )
				{
					// The log names the runtime type of the match, which is this class when the
					// OID matched this object itself.
					Logger.DoLog("LeadPolygonCircle[{2}].FindObject({0}) found object type: {1}",nOid,retVal.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindObject({0}) did not find Object",nOid,OID);
				}
			}

            return retVal;
        }
        #endregion

        #region Find Child Object Deep (by OID) Implementation
        /// <summary>
        /// Find a child object (by OID).
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
            ProxyArch.Interfaces.IObject retVal = null;

            if( Logger.IsDebugEnabled )
            {
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindObjectDeep({0})",nOid, OID);
            }

			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if( retVal != null )
				{
					Logger.DoLog("LeadPolygonCircle[{2}].FindObjectDeep({0}) found object type: {1}",nOid,retVal.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindObjectDeep({0}) did not find Object",nOid,OID);
				}
			}

            return retVal;
        }
        #endregion

        #region Get Child Server Objects Implementation
        /// <summary>
        /// Add this object's child server objects (along with their hierarchy level) to the input dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
			// A null dictionary fails before any logging or traversal.
			if(dictServerObjects == null) throw new ArgumentNullException(nameof(dictServerObjects));

            if( Logger.IsDebugEnabled )
            {
				Logger.DoLog("Starting LeadPolygonCircle[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID);
            }

			try
			{
				// Entries are added to the caller's dictionary in place; nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				// The logged count is the whole dictionary, including any entries it held before
				// this call.
				Logger.DoLog("LeadPolygonCircle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID,dictServerObjects.Count);
			}
		}
        #endregion

        #region Get Child Sub Objects Implementation
        /// <summary>
        /// Add this object's child objects (along with their hierarchy level) to the input dictionary.
        /// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
			// A null list fails before anything is added.
			if(childObjects == null) throw new ArgumentNullException(nameof(childObjects));

			try
			{
				// The list is filled in place, with this object first.
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
        }
        #endregion

        #region Find Server Object Implementation
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Unlike FindObject, this search never matches this object itself;
            // InternalFindServerObject goes straight to the hook.
            ProxyArch.Interfaces.IObject retVal = null;

            if( Logger.IsDebugEnabled )
            {
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindServerObject({0})",nServerObjectId,OID);
            }

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.FindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if( retVal != null )
				{
					Logger.DoLog("LeadPolygonCircle[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,retVal.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

            return retVal;
        }
        #endregion

        #region Is Object Referenced By Hierarchy Implementation
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Starts false, so if the internal check throws, the finally block logs false before
            // the exception propagates.
            bool bReferencedInHierarchy = false;

            if( Logger.IsDebugEnabled )
            {
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:IsReferencedInHierarchy({0})",nOid, OID);
            }

			try
			{
				bReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadPolygonCircle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferencedInHierarchy, OID);
			}

            return bReferencedInHierarchy;
        }
        #endregion

        #region IUndo Implementation

        void IUndo.Undo (UndoOperation operation)
        {
            // Only the entry at index 0 is read; any further entries in the operation are ignored.
            var undoProperty = operation[0];// single property only
            var propId       = undoProperty.Id;
            var value        = undoProperty.Value;

            // Undo writes the recorded value straight into the field. It makes no server call,
            // opens no transaction and creates no new rollback record.
            switch(propId)
            {
            case PropertyId.LeadPolygonCircle_FeatureIsBright:
		        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId 
			        + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + value + "].", "Undo");
		        var fieldFeatureIsBright = _fieldFeatureIsBright;
				// The stored value must be of the field's type; any other boxed type throws
				// InvalidCastException here.
				_fieldFeatureIsBright = (bool)value;
                value        = fieldFeatureIsBright;
                break;
            case PropertyId.LeadPolygonCircle_Diameter:
		        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId 
			        + "] Value ] [" + _fieldDiameter + "] Orig Value = [" + value + "].", "Undo");
		        var fieldDiameter = _fieldDiameter;
				_fieldDiameter = (double)value;
                value        = fieldDiameter;
                break;
            case PropertyId.LeadPolygonCircle_DiameterTol:
		        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId 
			        + "] Value ] [" + _fieldDiameterTol + "] Orig Value = [" + value + "].", "Undo");
		        var fieldDiameterTol = _fieldDiameterTol;
				_fieldDiameterTol = (double)value;
                value        = fieldDiameterTol;
                break;
            case PropertyId.LeadPolygonCircle_Color:
		        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId 
			        + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
		        var fieldColor = _fieldColor;
				_fieldColor = (System.Drawing.Color)value;
                value        = fieldColor;
                break;
                default:
                    // Property ids not owned by this class go to OnCustomUndo.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }

        #endregion

		#region Internal Methods

		/// <summary>
		/// Internal method to find an object (by OID).
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// This object matches itself by OID first; otherwise the hook searches further,
				// and a null from it means not found.
				if (OID == nOid)
				{
					return this;
				}

                ProxyArch.Interfaces.IObject retVal = null;

				retVal = OnInternalFindObject(nOid);
				return retVal;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion

		#region Internal Find Object Deep Implementation
		/// <summary>
		/// Internal method to find an object (by OID).
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject retVal = null;
        
				// Same self-check as InternalFindObject before the deep search hook.
				if(OID == nOid)
				{
					return this;
				}

				retVal = OnInternalFindObjectDeep(nOid);
				return retVal;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion

		#region Internal Find Server Object Implementation
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject retVal = null;

				// There is no self-check by server object id; the hook alone decides.
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion

		#region Internal Get Child Server Objects Implementation
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook, so children are recorded one level below
				// this object: a call with level 2 hands 3 to the hook. The increment changes only
				// the local parameter, not the caller's value.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion

		#region Internal Get Child Sub Objects Implementation
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list holds it first, followed
				// by whatever the hook appends.
				childObjects.Add((ProxyArch.Interfaces.IObject)this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion

		#region Internal IsReferencedInHierarchy Implementation
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// A match on this object's own OID counts as referenced; otherwise the hook checks
				// the rest of the hierarchy.
				if(OID == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadPolygonCircle.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);

				throw;
			}
		}
		#endregion
	}
}
