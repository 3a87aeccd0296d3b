/*
 * Builds PatternFeatureEdgel proxies in two ways and keeps their local fields in step with server
 * data. The public constructors send the given values to the service through CreateWithInitialData
 * inside a TransactionScope, retrying while the session reports the service down, and pass the
 * returned data to LoadData. The internal constructors attach an object to a known parent from
 * data, an association id or a create notification, and register it in the parent's sub-object
 * cache. LoadData is the one place where server data becomes local state, and Reload fetches fresh
 * data and sends it down the same path.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.DataLayer.MappingGenerator;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using PatternFeatureEdgelData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public partial class PatternFeatureEdgel
    {
        /// <summary>
        /// Constructor where all the attributes are passed as parameter.
        /// PatternFeatureEdgel object is created with initial data.
        /// </summary>
        /// <param name="dOffsetX">double</param>
        /// <param name="dOffsetY">double</param>
        /// <param name="dAngle">double</param>
        /// <param name="strVisionInternalProperties">string</param>
        /// <param name="dDrawLineWidth">double</param>
        /// <param name="dDrawLineLength">double</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PatternFeatureEdgel(double? dOffsetX, double? dOffsetY, double? dAngle, string strVisionInternalProperties, double? dDrawLineWidth, double? dDrawLineLength)
        {
            // The Debug check keeps the start message out of the log unless debug logging is on;
            // the error message in the last catch is logged without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel(dOffsetX,dOffsetY,dAngle,strVisionInternalProperties,dDrawLineWidth,dDrawLineLength)");
            }

            // The scope covers the whole create, retries included, and is committed only after the
            // loop ends; an exception rethrown from the last catch leaves the using block before
            // Commit, so the scope is disposed uncommitted.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The counter is never incremented in this method; only the ref calls into
                // ReliableChannelHelper can move it toward MaxNumberOfRetryAttempts. Otherwise the
                // loop ends through the break after a successful create or through a rethrow.
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing, this
                        // pass only checks liveness and goes round the loop again; while the
                        // session is initializing, the create is tried even if IsServiceAlive is
                        // false.
                        if ((!SessionInstance.IsServiceAlive) &&
                            (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // A fresh data contract object is built on every attempt, so a failed
                            // try leaves nothing half-filled for the next one.
                            PatternFeatureEdgelData __data = new PatternFeatureEdgelData();

                            // Each null argument leaves the matching field of __data untouched, so
                            // it keeps whatever initial value PatternFeatureEdgelData gives it;
                            // for example, null for dAngle with 1.5 for dOffsetX sends OffsetX 1.5
                            // and Angle at the contract's own value.
                            if (dOffsetX != null)
                            {
                                __data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                __data.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle != null)
                            {
                                __data.Angle = dAngle.Value;
                            }
                            if (strVisionInternalProperties != null)
                            {
                                __data.VisionInternalProperties = strVisionInternalProperties;
                            }
                            if (dDrawLineWidth != null)
                            {
                                __data.DrawLineWidth = dDrawLineWidth.Value;
                            }
                            if (dDrawLineLength != null)
                            {
                                __data.DrawLineLength = dDrawLineLength.Value;
                            }

                            // The server's reply, not the arguments, becomes the local state:
                            // LoadData takes the OID and all six fields from what
                            // CreateWithInitialData returns.
                            LoadData(GetChannel().CreateWithInitialData(__data));
                            // A successful round trip marks the service alive again before the
                            // loop is left.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        // Communication and socket failures go to the helper with the counter by
                        // reference, and the loop then continues with another pass.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other exception ends construction at once; a bare throw keeps the
                        // original stack trace.
                        Logger.DoLog("PatternFeatureEdgel(double? dOffsetX,double? dOffsetY,double? dAngle,string strVisionInternalProperties,double? dDrawLineWidth,double? dDrawLineLength): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Commit is reached whenever the loop exits without an exception, and that
                // includes the counter reaching the limit without a successful create.
                scope.Commit();
            }
        }

        /// <summary>
        /// Parameterized constructor where all the attributes are passed as parameter,
        /// ProxyArch.Session object is passed.
        /// PatternFeatureEdgel object is created with initial data.
        /// </summary>
        /// <param name="dOffsetX">double</param>
        /// <param name="dOffsetY">double</param>
        /// <param name="dAngle">double</param>
        /// <param name="strVisionInternalProperties">string</param>
        /// <param name="dDrawLineWidth">double</param>
        /// <param name="dDrawLineLength">double</param>
        /// <param name="session">Session object</param>
        public PatternFeatureEdgel(double? dOffsetX, double? dOffsetY, double? dAngle, string strVisionInternalProperties, double? dDrawLineWidth, double? dDrawLineLength, ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel(dOffsetX,dOffsetY,dAngle,strVisionInternalProperties,dDrawLineWidth,dDrawLineLength)");
            }

            // Same create path as the constructor above, but SessionInstance comes from the
            // session given to base(session), so the channel and the retry limit belong to that
            // session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) &&
                            (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            PatternFeatureEdgelData __data = new PatternFeatureEdgelData();

                            if (dOffsetX != null)
                            {
                                __data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                __data.OffsetY = dOffsetY.Value;
                            }
                            if (dAngle != null)
                            {
                                __data.Angle = dAngle.Value;
                            }
                            if (strVisionInternalProperties != null)
                            {
                                __data.VisionInternalProperties = strVisionInternalProperties;
                            }
                            if (dDrawLineWidth != null)
                            {
                                __data.DrawLineWidth = dDrawLineWidth.Value;
                            }
                            if (dDrawLineLength != null)
                            {
                                __data.DrawLineLength = dDrawLineLength.Value;
                            }

                            // As above, the fields and OID are taken from the server's reply, not
                            // from the arguments.
                            LoadData(GetChannel().CreateWithInitialData(__data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PatternFeatureEdgel(double? dOffsetX,double? dOffsetY,double? dAngle,string strVisionInternalProperties,double? dDrawLineWidth,double? dDrawLineLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor where parent is specified.
        /// </summary>
        /// <param name="data">PatternFeatureEdgel</param>
        /// <param name="parent">IObject</param>
        /// <param name="session">Session object</param>
        internal PatternFeatureEdgel(PatternFeatureEdgelData data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // SetParent runs before LoadData and AddToServerObjectSubObjectCache runs after it, so
            // the cache registration happens only once the OID and fields are loaded.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor where parent and AssociationId is specified.
        /// </summary>
        /// <param name="data">PatternFeatureEdgel</param>
        /// <param name="parent">IObject</param>
        /// <param name="aid">AssociationId</param>
        /// <param name="session">Session object</param>
        internal PatternFeatureEdgel(PatternFeatureEdgelData data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Here the first flag to SetParent is false, unlike the constructor above. The
            // association id is stored after LoadData, and OnUpdatedAssociation later sends it to
            // the service.
            SetParent(parent, false, true);
            LoadData(data);

            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor where parent and NotificationCreate are specified,
        /// notification is passed when object creation notification arrives and loads all the data in Notification.
        /// </summary>
        /// <param name="parent">IObject</param>
        /// <param name="notificationCreate">NotificationCreateSubObject</param>
        /// <param name="session">Session object</param>
        internal PatternFeatureEdgel(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session,notificationCreate)
        {
            // No data contract is read here. The base constructor takes the notification, the
            // object type is set explicitly because LoadData is not called, and the optional
            // update part supplies property values through ProcessUpdateNotification.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PatternFeatureEdgel);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the update packets are applied. The object counts as
            // loaded even when the notification had no update part, and the fields then keep their
            // declared defaults: 0, empty string, 0.1 and 0.5.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor where parent and AssociationId is specified.
        /// </summary>
        /// <param name="parent">IObject</param>
        /// <param name="aid">AssociationId</param>
        /// <param name="session">Session object</param>
        internal PatternFeatureEdgel(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // This constructor loads no data. The object gets its parent, type and association id
            // and is marked loaded, with every field at its declared default.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PatternFeatureEdgel);

            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Load the object using data received from Server
        /// </summary>
        /// <param name="data">ObjectBase</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // For data of any other type the as-cast yields null and the call does nothing.
            PatternFeatureEdgelData __temp =  data as PatternFeatureEdgelData;
            if (__temp != null)
            {
                LoadData(__temp);
            }
		}

        /// <summary>
        /// Load the object using data received from Server
        /// </summary>
        /// <param name="data">PatternFeatureEdgel</param>
        internal void LoadData(PatternFeatureEdgelData data)
        {
			// The lock serialises loads on this object. Once a resource object is loaded, later
			// loads, those from Reload included, return at once without touching its fields.
			lock(LockObject)
			{
                if(IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading PatternFeatureEdgel with OID: {0}",
                                        data.OID);
                // IsLoaded stays false while the fields are being replaced, and stays false if any
                // step below throws.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced before use, and the
                // replacement is also written back into the data object; for example, with MapOids
                // holding -3 to 812, data.OID becomes 812 and SetOid(812) follows. A negative OID
                // with no mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                base.LoadData(data);
                // The object is registered in the session cache under the OID just set, before its
                // own fields are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

        						// The six fields are copied directly, not through the property
        						// setters, so loading sends nothing to the server and records no
        						// rollback entries.
        						_fieldOffsetX = data.OffsetX;
						_fieldOffsetY = data.OffsetY;
						_fieldAngle = data.Angle;
						_fieldVisionInternalProperties = data.VisionInternalProperties;
						_fieldDrawLineWidth = data.DrawLineWidth;
						_fieldDrawLineLength = data.DrawLineLength;
				
                // Resource objects are also registered in the static non-server cache under the
                // same OID.
                if (IsResourceObject) 
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(ObjectType.PatternFeatureEdgel);

                // OnLoadDataComplete runs before IsLoaded is set, so code in that hook still sees
                // the object as not loaded.
                OnLoadDataComplete(data);

                IsLoaded = true;
        	}
		}

        /// <summary>
        /// Reload the object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel.Reload()");
            }

            // Reload opens no TransactionScope; it asks the channel for the current data by OID,
            // ParentId and ServerObjectId, with the same retry pattern as the constructors.
            int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) &&
                        (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        PatternFeatureEdgelData __data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // The fetched data goes through LoadData, so for a resource object that is
                        // already loaded the early return there leaves the fields as they were.
                        LoadData(__data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }

                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PatternFeatureEdgel.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
    }
}
