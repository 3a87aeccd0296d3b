/*
 * Keeps a client-side copy of one stencil image definition that lives on a remote service, and
 * sends every change back to that service. The copy holds scalar settings, a reference to a
 * StencilImage stored as an OID in a coupler, and three XYTheta sub-objects. Data comes in through
 * LoadData, which the constructors, Reload and LoadDataFromBase all feed, and through create,
 * update and delete notifications. Writes go through setters that call the service first inside a
 * TransactionScope and a retry loop, then record the old value with RollbackManager so that
 * IUndo.Undo can swap it back. LockObject serialises loading, setting and service calls, and the
 * Find and GetChild methods walk the same fields to search or list the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using ProxyDataArch=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyChannel=Cyretix.As.Oib.SiplacePro.Contracts.Service;
using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyLogger=Cyretix.As.Oib.Common.Proxy.Logging;
using CommonUtilities=Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// A representation of the StencilImageDefinition Object.
	/// </summary>
    [Serializable]
    public sealed class StencilImageDefinition : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
            ,ProxyArch.Interfaces.IProxy,ProxyArch.Interfaces.IUndo
    {	
        /// <summary>
        /// Cache of the resolved StencilImage. The coupler below holds the OID, which is the
        /// reference's real identity. This field is null when there is no reference and also when
        /// the reference has not been resolved yet. LoadData resets it to null, so the next read of
        /// StencilImage resolves it again against whatever OID the coupler then holds.
        /// </summary>
        private StencilImage _fieldStencilImage;		
        /// <summary>
        /// Local copy of ProFlowCapable. It starts as false, which matches the DefaultValue(false)
        /// attribute on the property. LoadData, the setter, update notifications and Undo each
        /// overwrite it.
        /// </summary>
        private bool _fieldProFlowCapable;		
        /// <summary>
        /// Starts at 493.3, the same value as the DefaultValue attribute on DistanceToImage. An
        /// object built from a notification or from an AssociationId alone reports this value until
        /// a packet changes it. Setting 493.3 on such an object makes no service call, because the
        /// setter's Equals check returns first.
        /// </summary>
        private double _fieldDistanceToImage = 493.3;		
        /// <summary>
        /// Starts at CentralImage, matching the DefaultValue attribute on Justification. LoadData
        /// replaces it with whatever enum value the contract's integer converts to.
        /// </summary>
        private Business.Types.PrinterJustificationTypes _fieldJustification = Business.Types.PrinterJustificationTypes.CentralImage;		
        /// <summary>
        /// Composite child with no public setter. Only LoadData, ProcessCreateNotification and
        /// ProcessUpdateNotification replace it, and ProcessDeleteSubObjectNotification sets it to
        /// null.
        /// </summary>
        private XYTheta _fieldForwardOffsets;		
        /// <summary>
        /// Second XYTheta child, managed under the association id
        /// StencilImageDefinition_m_spReverseOffsets by the same LoadData, notification and
        /// traversal paths as ForwardOffsets.
        /// </summary>
        private XYTheta _fieldReverseOffsets;		
        /// <summary>
        /// A C# double field starts at 0.0, which matches DefaultValue(0) on RoughAlignV9XFront.
        /// The RangeValue(-20, 20) attribute sits on the property only, and nothing in this class
        /// reads it.
        /// </summary>
        private double _fieldRoughAlignV9XFront;
        /// <summary>
        /// Rear counterpart of the field above. It has the same 0.0 start, the same RangeValue(-20,
        /// 20) on its property, and the same update paths.
        /// </summary>
        private double _fieldRoughAlignV9XRear;
        /// <summary>
        /// Y value, starting at 0.0. Its property carries the narrower RangeValue(-10, 10), which
        /// this class never reads.
        /// </summary>
        private double _fieldRoughAlignV9Y;		
        /// <summary>
        /// Third XYTheta child. Every traversal below checks it last, after ForwardOffsets and
        /// ReverseOffsets, so when OIDs are duplicated the earlier fields win.
        /// </summary>
        private XYTheta _fieldRoughAlignV01;

        /// <summary>
        /// Holds the OID of the referenced StencilImage. The field is readonly, so the same coupler
        /// instance lives as long as this object and only its OID changes through SetOID; clearing
        /// the reference sets OID 0. IsLoaded on the coupler decides whether the getter and the
        /// traversals may resolve a StencilImage from it at all.
        /// </summary>
        readonly ProxyArch.Objects.Coupler _fieldStencilImageId = new ProxyArch.Objects.Coupler();

        #region Constructor

        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
		/// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImageDefinition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StencilImageDefinition()
		{
            // Every service call here follows the same pattern. If the service is marked dead and
            // the session is not initializing, a liveness check is forced. Otherwise the call is
            // made. Connection faults go to the helper, which advances retryCount by reference, and
            // that advance is what ends the loop at MaxNumberOfRetryAttempts. Any other exception
            // is logged and rethrown.
            using (new CommonUtilities.Log4NetRuntimeContextScope("StencilImageDefinition()"))
            {
                // The IsDebugEnabled guard avoids the DoLog call entirely when debug logging is
                // off. The later error log is not guarded.
                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition()");
			
                // A fresh counter for each call. It is passed by reference into the helper calls,
                // which is how they move it toward the limit.
                int retryCount = 0;
                // The lock is held for the whole loop, including any waiting inside
                // ForceCheckAlive. LoadData, Reload and the setters lock the same object, so they
                // wait until this constructor finishes.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The IsInitializing test lets calls go through while the session is
                            // still starting up, even though IsServiceAlive is false at that
                            // point.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Create asks the service for a new contract instance. LoadData
                                // then sets the OID (remapped if needed), registers the object in
                                // the cache and builds its children. LoadData locks LockObject
                                // again; C# locks are re-entrant on the same thread, so this
                                // nested lock does not block.
                                LoadData(GetChannel().Create());
                                // The service is marked alive only after both the call and
                                // LoadData have returned without an exception.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.Logger.DoLog("StencilImageDefinition(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
		/// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>
        /// </summary>
        /// <param name="session">The session instance needed to instantiate this type of object.</param>
        public StencilImageDefinition(ProxyArch.Objects.Session session)
            : base(session)
        {
            // base(session) binds the given session before anything else runs. SessionInstance and
            // GetChannel in the loop below therefore act for that session, whereas the
            // parameterless constructor relies on whatever session the base class supplies.
            using (new CommonUtilities.Log4NetRuntimeContextScope("StencilImageDefinition(ProxyArch.Session session)"))
            {
                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition()");
			
                int retryCount = 0;
                // Same lock scope as in the parameterless constructor: any thread loading or
                // setting this object waits until the create call and LoadData have finished.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Create and load follow the same path as in the parameterless
                                // constructor. An exception from inside LoadData that is not a
                                // communication or socket fault reaches the general catch and is
                                // rethrown.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.Logger.DoLog("StencilImageDefinition(ProxyArch.Session session): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		
        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
        /// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>       
        /// </summary>
        /// <param name="data">A contract instance to load the proxy from.</param>
        /// <param name="parent">The parent of this proxy instance</param>
        /// <param name="session">The session instance needed to instantiate this type of object.</param>
        internal StencilImageDefinition(ProxyData.Objects.StencilImageDefinition data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Links the parent before loading, with both flags true. The overload that also takes
            // an AssociationId passes false as the second flag.
            SetParent(parent, true, true);
            // Loads straight from the given contract, with no service call and no retry loop,
            // since the data is already in hand.
            LoadData(data);
            // Registration with the parent's cache runs last, once LoadData has set OID_Long and
            // the children.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
        /// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>       
        /// </summary>
        /// <param name="data">A contract instance to load the proxy from.</param>
        /// <param name="parent">The parent of this proxy instance</param>
        /// <param name="aid">The AssociationId of this proxy instance.</param>
        /// <param name="session">The session instance needed to instantiate this type of object.</param>
        internal StencilImageDefinition(ProxyData.Objects.StencilImageDefinition data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same order as the constructor above, except that the second SetParent flag is false
            // and an AssociationId is kept.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData. It is the value OnUpdatedAssociation later casts to
            // int and sends to the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
        /// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>       
        /// </summary>
        /// <param name="parent">The parent of this proxy instance</param>
        /// <param name="notificationCreate">The create notification to build the proxy from.</param>
        /// <param name="session">The session instance needed to instantiate this type of object.</param>
        internal StencilImageDefinition(ProxyArch.Interfaces.IObject parent, ProxyDataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // No contract is loaded on this path. base(session, notificationCreate) receives the
            // notification, and the fields keep their initial values unless update packets change
            // them.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.StencilImageDefinition);
            // The update part of a create notification is optional. Without it the object reports
            // false, 493.3, CentralImage and 0.0, and all three XYTheta children are null.
            if (notificationCreate.NotificationUpdate!=null)
            {
                // Applies each packet through the same version-checked switch that live update
                // notifications use.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set here by hand because LoadData, which normally sets it, is not called
            // on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>To create a new instance of the <b>StencilImageDefinition</b> class, use the session object to create it, </para>
        /// <para>i.e.: <c>StencilImageDefinition element = session.CreateObject(...);</c>. </para>
        /// <para>For resource objects you can use:<c>StencilImageDefinition element = session.Resources.CreateObject(...);</c></para>       
        /// </summary>
        /// <param name="parent">The parent of this proxy instance</param>
        /// <param name="aid">The AssociationId of this proxy instance.</param>
        /// <param name="session">The session instance needed to instantiate this type of object.</param>
        internal StencilImageDefinition(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // An empty object: no data and no service call. The children stay null, and the
            // coupler is never set, so StencilImage returns null.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.StencilImageDefinition);
            _aid = aid;
            IsLoaded = true;
            // The object is registered with the parent's cache even though it carries only default
            // values.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for callers that hold only the base contract type.
        /// </summary>
        internal override void LoadDataFromBase(ProxyDataArch.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null both for a null argument and for any other contract type; in
            // either case nothing is loaded and no error is raised.
            var newData = data as ProxyData.Objects.StencilImageDefinition;
            if (newData != null)
                LoadData(newData);
        }

		



        #endregion Constructors

        #region System Serialization

        /// <summary>
        /// Runs after the whole object graph has been deserialized, so the fields already hold
        /// their serialized values when the session and parents are restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Called after DataContractSerializer.ReadObject, to restore the session object
            // and re-create the service reference, channel and client call context

            // Restore our transient SessionInstance object
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // If this object is cached, add it to the non server cache
            if (_session != null && IsResourceObject)
            {
                // Keyed by OID_Long, the same static cache entry that LoadData adds for resource
                // objects at the end of a load.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Next deal with the parents.  Do not set the server registration when the state change
            // occurs because we are during deserialization and we do not have the AID information
            // readily available.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region LoadData

        /// <summary>
        /// <para>Loads an instance of the <c>StencilImageDefinition</c> class from a contract instance.</para>
		/// <para>The contract instance contains all the data of the specified Object.</para>
		/// <para>This method is mainly used internally.</para>
        /// </summary>
        /// <param name="data">A contract instance to load the proxy from.</param>
        internal void LoadData(ProxyData.Objects.StencilImageDefinition data)
        {
            // Re-entrant with the locks taken by the constructors and Reload that call this
            // method, so a nested call on the same thread does not block.
            lock (LockObject)
            {
                // Example: a resource object loaded once ignores a second contract, so Reload
                // fetches data but changes nothing. A non-resource object is reloaded every time.
                if (IsLoaded && IsResourceObject)
                {
                    return; // cached objects can only be loaded once
                }

                // Logged unconditionally, not behind IsDebugEnabled. The OID printed is the
                // incoming one, before the remap below, so the log may show a negative id that
                // differs from the OID the object ends up with.
                ProxyLogger.Logger.DoLog("Loading StencilImageDefinition with OID: {0}", data.OID_Long);

                // IsLoaded becomes true again only at the very end of this method. If anything in
                // between throws, the object stays marked as not loaded.
                IsLoaded = false; // when we are loading data, we are not really done yet

                // For nonserver objects, check if objects/references are adjusted. Replace with new OID.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // Example: incoming OID -7 with MapOids[-7] = 1520. The contract itself is
                // overwritten with 1520 and SetOid(1520) follows. An OID of -7 with no map entry,
                // or any non-negative OID, is used unchanged. SetOid runs before base.LoadData and
                // the cache call, both of which run with OID_Long already set.
                SetOid(data.OID_Long);
            
                // Load all the base class data
                base.LoadData(data);
            
                // Now wire this Non Server Object into the cache only if newly created.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Scalars are copied straight from the contract with no range check, even when the
                // contract's value equals the current one.
                _fieldProFlowCapable = data.ProFlowCapable;
                _fieldDistanceToImage = data.DistanceToImage;
                // An enum cast does not check its input, so an integer with no named
                // PrinterJustificationTypes member still becomes an enum value here.
                _fieldJustification = (Business.Types.PrinterJustificationTypes)data.Justification_Int;
                _fieldRoughAlignV9XFront = data.RoughAlignV9XFront;
                _fieldRoughAlignV9XRear = data.RoughAlignV9XRear;
                _fieldRoughAlignV9Y = data.RoughAlignV9Y;

                // The coupler takes the contract's reference OID first. The cached object is then
                // dropped even if the OID did not change, so the next read of StencilImage
                // resolves it again.
                _fieldStencilImageId.SetOID(data.StencilImage_Long, SessionInstance);
                _fieldStencilImage = null;

                // Each of the three children follows one rule. If the contract has no sub-object,
                // the field becomes null. If the existing child has the same OID and object type,
                // it is reloaded in place. Otherwise a get-or-create call supplies the instance
                // for this slot.
                if (data.ForwardOffsets != null)
                {
                    // Example: the current child has OID 40 and the contract's ForwardOffsets also
                    // has OID 40 with the same type. The existing instance is kept and reloaded,
                    // so callers holding it see the new values. An OID of 41 would instead bring
                    // in a different instance.
                    if (_fieldForwardOffsets != null && _fieldForwardOffsets.OID_Long == data.ForwardOffsets.OID_Long && _fieldForwardOffsets.ObjectType == (ProxyTypes.ObjectType)data.ForwardOffsets.ObjectType_Int)
                    {
                        _fieldForwardOffsets.LoadData(data.ForwardOffsets);
                    }
                    else
                    {
		                
                        // The AssociationId tells the helper which slot the XYTheta fills. Three
                        // different ids keep the three children apart even though they share a
                        // type.
                        _fieldForwardOffsets = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Objects.XYTheta, XYTheta>(SessionInstance, data.ForwardOffsets, this, ProxyTypes.AssociationId.StencilImageDefinition_m_spForwardOffsets);
		            }
                }
                else
                    _fieldForwardOffsets = null;

                // Same reuse-or-replace rule as ForwardOffsets, under the ReverseOffsets
                // association id.
                if (data.ReverseOffsets != null)
                {
                    if (_fieldReverseOffsets != null && _fieldReverseOffsets.OID_Long == data.ReverseOffsets.OID_Long && _fieldReverseOffsets.ObjectType == (ProxyTypes.ObjectType)data.ReverseOffsets.ObjectType_Int)
                    {
                        _fieldReverseOffsets.LoadData(data.ReverseOffsets);
                    }
                    else
                    {
		                
                        _fieldReverseOffsets = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Objects.XYTheta, XYTheta>(SessionInstance, data.ReverseOffsets, this, ProxyTypes.AssociationId.StencilImageDefinition_m_spReverseOffsets);
		            }
                }
                else
                    _fieldReverseOffsets = null;

                // Same rule again for RoughAlignV01, the last of the three children handled.
                if (data.RoughAlignV01 != null)
                {
                    if (_fieldRoughAlignV01 != null && _fieldRoughAlignV01.OID_Long == data.RoughAlignV01.OID_Long && _fieldRoughAlignV01.ObjectType == (ProxyTypes.ObjectType)data.RoughAlignV01.ObjectType_Int)
                    {
                        _fieldRoughAlignV01.LoadData(data.RoughAlignV01);
                    }
                    else
                    {
		                
                        _fieldRoughAlignV01 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Objects.XYTheta, XYTheta>(SessionInstance, data.RoughAlignV01, this, ProxyTypes.AssociationId.StencilImageDefinition_m_spRoughAlignV01);
		            }
                }
                else
                    _fieldRoughAlignV01 = null;
		
                // Resource objects enter the static cache only after all children are wired up.
                // From then on, the guard at the top of this method makes later loads return
                // immediately.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }


                // The object type is set on every load, including reloads, not only the first
                // time.
                UpdateObjectType(ProxyTypes.ObjectType.StencilImageDefinition);
                
                // The completion hook runs while IsLoaded is still false, so any code in it sees
                // the object as mid-load.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion

        #region Reload

        /// <summary>
        /// Reloads the instance of the StencilImageDefinition class with it's most up to date property data.
        /// </summary>
        public override void Reload()
        {
            // Opens a logging context named "Reload" for everything logged during the call.
            using (new CommonUtilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition.Reload()");
			
                int retryCount = 0;
                // Same lock scope as the constructors: no setter or load on this object can
                // interleave with the fetch and reload below.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Sends the current OID, parent id and server object id. The reply
                                // goes through LoadData, so all of its guards apply, including the
                                // one that leaves an already loaded resource object unchanged.
                                ProxyData.Objects.StencilImageDefinition data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                // IsServiceAlive is set even when LoadData returned early for a
                                // cached resource object, because the service call itself
                                // succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.Logger.DoLog("StencilImageDefinition.Reload(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The StencilImage referenced by this definition.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
		[System.ComponentModel.DefaultValue((string)null)]
        [ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        
        public StencilImage StencilImage
        {
            get
            {
                // The getter uses its own logging context but takes no lock, unlike the setter.
                using (new CommonUtilities.Log4NetRuntimeContextScope("get_ProxyBiz.StencilImage StencilImage"))
                {
                    try
                    {
		                // Lazy resolution. The first read after a load or a reference change
		                // resolves the object; later reads return the cached instance.
		                if (_fieldStencilImage == null)
                        {
                            // When the coupler holds no loaded OID, the getter returns null
                            // without calling the session helper.
                            if (_fieldStencilImageId.IsLoaded)
                            {
		                        // GetOrCreateServerFromCoupler turns the coupler's OID into a
		                        // StencilImage proxy for this session, and the result is kept for
		                        // later reads.
		                        _fieldStencilImage = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
		                    }
		                }
                        return _fieldStencilImage;
                    }
                    catch (Exception ex)
                    {
                        // Any failure during resolution is logged with this property's name and
                        // rethrown unchanged.
                        ProxyLogger.Logger.DoLog("StencilImageDefinition:ProxyBiz.StencilImage StencilImage: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_ProxyBiz.StencilImage StencilImage"))
                {
                    // && binds tighter than ||, so the setter returns early in two cases. The
                    // first is a cached object that equals value. The second is a coupler with no
                    // loaded OID combined with a null value, meaning there is nothing to clear. A
                    // reference that is set but not yet resolved does not return early, even when
                    // value is the same object.
                    if (_fieldStencilImage != null && _fieldStencilImage.Equals(value) || (!_fieldStencilImageId.IsLoaded && value == null))
                        return;
		
                    // Runs before the transaction scope opens and before any service call, so an
                    // exception here leaves the object and the service untouched.
                    ValidateObjectSessionInstances(value);
		
                    // The scope wraps the whole retry loop. Commit below is reached only when no
                    // exception escaped the loop.
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // The lock sits inside the transaction scope, so the scope is created
                        // before this thread waits for other users of LockObject.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Both branches keep the same order: service call, then
                                        // coupler, then rollback record, then cache. A failing
                                        // service call therefore leaves all local state unchanged.
                                        if (value != null)
                                        {
                                            // Only the target's OID crosses the wire; the
                                            // StencilImage object itself is not sent.
                                            GetChannel().set_StencilImageRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
		                                    // The coupler now points at the new OID, so the
		                                    // traversals and later reads use it even before the
		                                    // cached field is assigned.
		                                    _fieldStencilImageId.SetOID(value.OID_Long, SessionInstance);
                                            // Records the previous cached object under the
                                            // StencilImageRef property id. Undo later swaps it
                                            // back and rebuilds the coupler OID from it.
                                            RollbackManager.Set(_fieldStencilImage, ProxyTypes.PropertyId.StencilImageDefinition_StencilImageRef, this);
                                            _fieldStencilImage = value;
                                        }
                                        else
                                        {
                                            // Clearing sends null through a separate service
                                            // method rather than an OID of 0.
                                            GetChannel().set_StencilImage_Long(OID_Long, ParentId_Long, ServerObjectId, null);
		                                    // OID 0 is the value this class uses for "no
		                                    // reference", both here and in Undo.
		                                    _fieldStencilImageId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldStencilImage, ProxyTypes.PropertyId.StencilImageDefinition_StencilImageRef, this);
                                            // With the cache and the coupler both cleared, later
                                            // reads of StencilImage return null.
                                            _fieldStencilImage = null;
                                        }
		                                // Reached only after the service call and the local
		                                // updates succeeded, in either branch.
		                                SessionInstance.IsServiceAlive = true;
		                                break;
		                            }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:ProxyBiz.StencilImage StencilImage: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commits the scope around the service call. If an exception was rethrown
                        // inside the loop, control leaves the using block before this line.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(false)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public bool ProFlowCapable
        {
            get
            {
                // Returns the local copy without contacting the service. It may lag behind the
                // server until a Reload or an update notification arrives.
                return _fieldProFlowCapable;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_bool ProFlowCapable"))
                {
                    // bool.Equals short-circuits a repeated value, so setting true twice produces
                    // one service call and one rollback entry.
                    if (_fieldProFlowCapable.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // The same LockObject as LoadData, so a concurrent reload cannot overwrite
                        // the field between the service call and the local assignment.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The service is updated first. If it fails with a
                                        // non-communication exception, the local field and
                                        // RollbackManager are left untouched.
                                        GetChannel().set_ProFlowCapable_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old bool is boxed into the rollback record; Undo
                                        // unboxes it with a cast to bool.
                                        RollbackManager.Set(_fieldProFlowCapable, ProxyTypes.PropertyId.StencilImageDefinition_ProFlowCapable, this);
                                        // The local field changes only after the rollback entry
                                        // exists, so an undo always has the prior value available.
                                        _fieldProFlowCapable = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:bool ProFlowCapable: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Same commit rule as the other setters: skipped when an exception leaves
                        // the loop.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.RangeValue(170, 645)]
		[System.ComponentModel.DefaultValue(493.3)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public double DistanceToImage
        {
            get
            {
                // A plain field read, with no lock and no service call.
                return _fieldDistanceToImage;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_double DistanceToImage"))
                {
                    // double.Equals is an exact comparison and treats NaN as equal to NaN, so
                    // assigning NaN twice calls the service only once.
                    if (_fieldDistanceToImage.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // Lock acquired inside the transaction scope, as in every setter of this
                        // class.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // No clamping happens here. With RangeValue(170, 645) on
                                        // the property, a value of 700 still goes to the service
                                        // unchanged, and the local field takes 700 once the call
                                        // returns.
                                        GetChannel().set_DistanceToImage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old double is boxed for Undo, which unboxes it with
                                        // (double). The types must match exactly, or the unboxing
                                        // throws.
                                        RollbackManager.Set(_fieldDistanceToImage, ProxyTypes.PropertyId.StencilImageDefinition_DistanceToImage, this);
                                        _fieldDistanceToImage = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:double DistanceToImage: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commits once the service and the local field agree on the new distance.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Business.Types.PrinterJustificationTypes.CentralImage)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public Business.Types.PrinterJustificationTypes Justification
        {
            get
            {
                // Returns the stored enum value, which may be an unnamed value if LoadData
                // received an integer outside the defined members.
                return _fieldJustification;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterJustificationTypes Justification"))
                {
                    // Enum equality compares the underlying integer values, so two enum values
                    // with the same number count as the same and cause no call.
                    if (_fieldJustification.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Sent as an int. LoadData performs the reverse conversion
                                        // from Justification_Int, so a value round-trips as its
                                        // number.
                                        GetChannel().set_Justification_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // Stored in boxed enum form. Undo casts it back to
                                        // PrinterJustificationTypes, not to int.
                                        RollbackManager.Set(_fieldJustification, ProxyTypes.PropertyId.StencilImageDefinition_Justification, this);
                                        _fieldJustification = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:ProxyBizTypes.PrinterJustificationTypes Justification: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commits the justification change once the service call and the local
                        // update have both succeeded.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        
        public XYTheta ForwardOffsets
        {
            get
            {
                // Returns the live child instance, which may be null. Because LoadData reloads a
                // child in place when its OID is unchanged, a reference obtained here stays
                // current across reloads. A changed OID swaps in another instance, and older
                // references keep pointing at the previous one.
                return _fieldForwardOffsets;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        
        public XYTheta ReverseOffsets
        {
            get
            {
                // Same reuse rule as ForwardOffsets. The reference returned here is replaced only
                // when the OID or type changes, or when a delete notification clears it.
                return _fieldReverseOffsets;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.RangeValue(-20, 20)]
		[System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public double RoughAlignV9XFront
        {
            get
            {
                // Reads the local value only; the RangeValue(-20, 20) attribute has no effect on
                // what comes back.
                return _fieldRoughAlignV9XFront;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_double RoughAlignV9XFront"))
                {
                    // Exact double comparison, so 0.0 and -0.0 count as equal and assigning either
                    // to a fresh object makes no call.
                    if (_fieldRoughAlignV9XFront.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The value goes to the service as given; the RangeValue
                                        // bounds are not applied in this setter.
                                        GetChannel().set_RoughAlignV9XFront_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Recorded under the RoughAlignV9XFront property id, which
                                        // matches one of the explicit cases in Undo.
                                        RollbackManager.Set(_fieldRoughAlignV9XFront, ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XFront, this);
                                        _fieldRoughAlignV9XFront = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:double RoughAlignV9XFront: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commit follows the same rule as the other scalar setters.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.RangeValue(-20, 20)]
		[System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public double RoughAlignV9XRear
        {
            get
            {
                // Plain local read, kept current by LoadData, this setter, update packets and
                // Undo.
                return _fieldRoughAlignV9XRear;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_double RoughAlignV9XRear"))
                {
                    // Returns before opening a transaction when the value is unchanged, so
                    // repeated assignments cost nothing.
                    if (_fieldRoughAlignV9XRear.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Service first, then the rollback record, then the field,
                                        // in the same order as the front value setter.
                                        GetChannel().set_RoughAlignV9XRear_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldRoughAlignV9XRear, ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XRear, this);
                                        _fieldRoughAlignV9XRear = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:double RoughAlignV9XRear: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commits the rear value change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.RangeValue(-10, 10)]
		[System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        
        public double RoughAlignV9Y
        {
            get
            {
                // Returns the local Y value; its RangeValue(-10, 10) is not enforced here.
                return _fieldRoughAlignV9Y;
            }
            set
            {
                using (new CommonUtilities.Log4NetRuntimeContextScope("set_double RoughAlignV9Y"))
                {
                    // Same early return as the other double setters, based on double.Equals.
                    if (_fieldRoughAlignV9Y.Equals(value))
                        return;
		
                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // A value such as 15, outside RangeValue(-10, 10), is
                                        // still passed to the service unchanged.
                                        GetChannel().set_RoughAlignV9Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Undo restores this value through its RoughAlignV9Y case,
                                        // which unboxes with (double).
                                        RollbackManager.Set(_fieldRoughAlignV9Y, ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9Y, this);
                                        _fieldRoughAlignV9Y = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    ProxyLogger.Logger.DoLog("StencilImageDefinition:double RoughAlignV9Y: Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
			
                        // Commits the Y change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        
        public XYTheta RoughAlignV01
        {
            get
            {
                // Live child instance or null, replaced only through LoadData or notifications, as
                // with the two offset children.
                return _fieldRoughAlignV01;
            }
        }

		#endregion


        /// <summary>
        /// Base-class hook for association changes. It tells the service which association slot
        /// this object now occupies, using the same lock and retry pattern as the setters.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new CommonUtilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition.OnUpdatedAssociation()");
			
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // _aid is sent as its integer value. It is whatever the
                                // AssociationId constructor or the base class last stored.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.Logger.DoLog("StencilImageDefinition.OnUpdatedAssociation(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// No channel is cached in a field. Each call, including each retry attempt, asks
        /// SessionManager again for the channel registered under the name "IStencilImageDefinition"
        /// in this session.
        /// </summary>
        private ProxyChannel.Business.Objects.IStencilImageDefinition GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ProxyChannel.Business.Objects.IStencilImageDefinition>("IStencilImageDefinition", SessionInstance);
        }


        /// <summary>
        /// Exposes the raw service channel through IProxy without wrapping it in retries or
        /// logging.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
    	/// <summary>
    	/// Fills a child slot from a create notification. The notification's AID decides which of
    	/// the three XYTheta fields is meant.
    	/// </summary>
    	internal override void ProcessCreateNotification(ProxyDataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
			            case ProxyTypes.AssociationId.StencilImageDefinition_m_spForwardOffsets:
                    // Only an empty slot is filled, meaning null or OID 0. A ForwardOffsets child
                    // already loaded with OID 40 is kept, and the notification is ignored for that
                    // slot.
                    if (_fieldForwardOffsets == null || _fieldForwardOffsets.OID_Long == 0)
                    {
                        _fieldForwardOffsets = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<XYTheta>(SessionInstance, notificationCreate, this);
                    }
                    break;
			            // Same empty-slot rule for ReverseOffsets.
			            case ProxyTypes.AssociationId.StencilImageDefinition_m_spReverseOffsets:
                    if (_fieldReverseOffsets == null || _fieldReverseOffsets.OID_Long == 0)
                    {
                        _fieldReverseOffsets = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<XYTheta>(SessionInstance, notificationCreate, this);
                    }
                    break;
			            // Same rule for RoughAlignV01.
			            case ProxyTypes.AssociationId.StencilImageDefinition_m_spRoughAlignV01:
                    if (_fieldRoughAlignV01 == null || _fieldRoughAlignV01.OID_Long == 0)
                    {
                        _fieldRoughAlignV01 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<XYTheta>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // AIDs that match none of the three slots go to the custom hook. The referenced
                // StencilImage has no case here because it is not a sub-object.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Clears the child whose OID matches. Fields are tested in the order ForwardOffsets,
        /// ReverseOffsets, RoughAlignV01, and only the first match is cleared.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Example: with ForwardOffsets at OID 40, a delete for 40 detaches it from the named
            // server parent if there is one, sets the field to null, and returns true without
            // looking further.
            if (_fieldForwardOffsets != null && _fieldForwardOffsets.OID_Long == nDeleteSubObjectOid)
            {
                //In: NonServer
                if (ServerParentNamed != null)
                   ServerParentNamed.RemoveSubObject(_fieldForwardOffsets);
                // Nulling the field also drops the child from every later traversal and search.
                _fieldForwardOffsets = null;
                return true;
            }
            if (_fieldReverseOffsets != null && _fieldReverseOffsets.OID_Long == nDeleteSubObjectOid)
            {
                //In: NonServer
                if (ServerParentNamed != null)
                   ServerParentNamed.RemoveSubObject(_fieldReverseOffsets);
                _fieldReverseOffsets = null;
                return true;
            }
            if (_fieldRoughAlignV01 != null && _fieldRoughAlignV01.OID_Long == nDeleteSubObjectOid)
            {
                //In: NonServer
                if (ServerParentNamed != null)
                   ServerParentNamed.RemoveSubObject(_fieldRoughAlignV01);
                _fieldRoughAlignV01 = null;
                return true;
            }
            // No child matched, so the result depends entirely on the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies a batch of property changes. Each packet is handled on its own and in order, so
        /// a later packet for the same property wins if SetVersionAndUpdate accepts both.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyDataArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(ProxyDataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet's version goes to SetVersionAndUpdate together with the property id.
                var version = packet.Version;
                // Unknown ids are not an error here; they fall through to the default case.
                var propertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
                switch (propertyId)
                {
                    case ProxyTypes.PropertyId.StencilImageDefinition_ProFlowCapable:
                        {
                            // packet.NewValue must be boxed as exactly the target type. A boxed
                            // int sent for a double property would make the unboxing cast throw
                            // InvalidCastException.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_ProFlowCapable, version, ref _fieldProFlowCapable,(bool)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_DistanceToImage:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_DistanceToImage, version, ref _fieldDistanceToImage,(double)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_Justification:
                        {
                            // Unboxes straight to the enum type, so the packet must carry the enum
                            // or its exact underlying integer type.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_Justification, version, ref _fieldJustification,(Business.Types.PrinterJustificationTypes)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_ForwardOffsets:
                        {
                            // Composite children can be replaced by a packet. This is a reference
                            // cast, so a null NewValue yields a null child.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_ForwardOffsets, version, ref _fieldForwardOffsets,(XYTheta)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_ReverseOffsets:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_ReverseOffsets, version, ref _fieldReverseOffsets,(XYTheta)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XFront:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XFront, version, ref _fieldRoughAlignV9XFront,(double)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XRear:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XRear, version, ref _fieldRoughAlignV9XRear,(double)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9Y:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9Y, version, ref _fieldRoughAlignV9Y,(double)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV01:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV01, version, ref _fieldRoughAlignV01,(XYTheta)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.StencilImageDefinition_StencilImageRef:
                        {
                            // The reference arrives as a long OID. SetVersionAndUpdateReference
                            // receives both the cached field and the coupler so the two stay
                            // consistent.
                            SetVersionAndUpdateReference(ProxyTypes.PropertyId.StencilImageDefinition_StencilImageRef, version, ref _fieldStencilImage, _fieldStencilImageId, (long)packet.NewValue);
                            break;
                        }
                    default:
                        {
                            // Properties this switch does not know are passed to the custom hook
                            // one packet at a time.
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }
            }
        }
		
						
		
		
		/// <summary>
        /// Finds the object with the matching OID attribute.
        /// </summary>
        /// <param name="nOid">The OID if the Object.</param>
        /// <returns>The Object being searched for.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // Widening an int to a long is lossless, so this overload gives exactly the same
            // result as the long version.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object with the matching OID attribute.
        /// </summary>
        /// <param name="nOid">The OID if the Object.</param>
        /// <returns>The Object being searched for.</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Starts as null, so when the search throws, the finally block below logs "did not
            // find".
            ProxyArch.Interfaces.IObject nFoundObject = null;

            // Only the start message depends on IsDebugEnabled; the result message in the finally
            // block is always sent to DoLog.
            if (ProxyLogger.Logger.IsDebugEnabled)
                ProxyLogger.Logger.DoLog("Starting StencilImageDefinition[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // The actual search lives in InternalFindObject; this wrapper adds logging and
                // rethrow only.
                nFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.FindObject(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The log includes the type name of what was found, which can be this object, a
                // child, or something a hook returned.
                if (nFoundObject != null)
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{2}].FindObject({0}) found object type: {1}", nOid, nFoundObject.GetType().Name, OID_Long);
                else
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            // The result is null when nothing in this object, its three children or the hook
            // matches.
            return nFoundObject;
        }

        /// <summary>
        /// This method is equal to the FindObject(int nOid) method but searches the whole
        /// hierarchy of objects within this object.
        /// </summary>
        /// <param name="nOid">The OID if the Object.</param>
        /// <returns>The Object being searched for.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Lossless widening to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method is equal to the FindObject(long nOid) method but searches the whole
        /// hierarchy of objects within this object.
        /// </summary>
        /// <param name="nOid">The OID if the Object.</param>
        /// <returns>The Object being searched for.</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new CommonUtilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Null until the deep search returns, which decides which message the finally
                // block writes.
                ProxyArch.Interfaces.IObject nFoundObject = null;

                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    // Deep search may resolve the StencilImage reference as a side effect, which
                    // is unlike FindObject.
                    nFoundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    ProxyLogger.Logger.DoLog("StencilImageDefinition.FindObjectDeep(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The found object's type name goes into the log, so a match inside the
                    // referenced StencilImage's tree shows that type.
                    if (nFoundObject != null)
                        ProxyLogger.Logger.DoLog("StencilImageDefinition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, nFoundObject.GetType().Name, OID_Long);
                    else
                        ProxyLogger.Logger.DoLog("StencilImageDefinition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }

                return nFoundObject;
            }
        }

        /// <summary>
        /// Recursive method to get all the child objects with ServerId's filled in.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Should only loaded children be included or load all children</param>
        /// <param name="nHierarchyLevel">Current level of hierarchy </param>
        /// <param name="dictServerObjects">current dictionary of all the server child objects within this object</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new CommonUtilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before any logging or traversal. A null dictionary throws
                // ArgumentNullException and nothing is added.
                if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    // The dictionary is filled in place, and the level passed in is raised by one
                    // for direct children.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    ProxyLogger.Logger.DoLog("StencilImageDefinition.GetChildServerObjects(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count includes entries the caller put in the dictionary beforehand, not
                    // just those added by this call.
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Recursive method to get this object and all its child sub objects.
        /// </summary>
        /// <param name="childObjects">List the objects are added to</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list throws before this object adds itself.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                // Adds this object first, then qualifying children, into the caller's list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.GetChildSubObjects(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches the nested hierarchy for a Server Object with the given Server ID.
        /// This is a recursive method, or leaf nodes have overloaded and return null;
        /// </summary>
        /// <param name="nServerObjectId">Server ID to search for</param>
        /// <returns>The found object, else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Lossless widening to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the nested hierarchy for a Server Object with the given Server ID.
        /// This is a recursive method, or leaf nodes have overloaded and return null;
        /// </summary>
        /// <param name="nServerObjectId">Server ID to search for</param>
        /// <returns>The found object, else null</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject nFoundObject = null;

            if (ProxyLogger.Logger.IsDebugEnabled)
                ProxyLogger.Logger.DoLog("Starting StencilImageDefinition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // Matches on the coupler's OID, not on this object's own OID.
                nFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.FindServerObject(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged whether or not the search succeeded; an exception leaves the result null
                // and logs the not-found message.
                if (nFoundObject != null)
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, nFoundObject.GetType().Name, OID_Long);
                else
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return nFoundObject;
        }

        /// <summary>
        /// Checks if an object is embedded in the hierarchy of this object.
        /// Recursive method without querying the server.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <returns>True if this object was found in the hierarchy, else false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Lossless widening to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if an object is embedded in the hierarchy of this object.
        /// Recursive method without querying the server.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <returns>True if this object was found in the hierarchy, else false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new CommonUtilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // False unless the internal check proves a match.
                bool bFound = false;

                if (ProxyLogger.Logger.IsDebugEnabled)
                    ProxyLogger.Logger.DoLog("Starting StencilImageDefinition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    // Looks only at objects already in memory; no service call is made.
                    bFound = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    ProxyLogger.Logger.DoLog("StencilImageDefinition.IsReferencedInHierarchy(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The boolean result is always logged, including after an exception, when it
                    // is still false.
                    ProxyLogger.Logger.DoLog("StencilImageDefinition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
                }

                return bFound;
            }
        }

        /// <summary>
        /// Reverts one property change by swapping the stored value with the current one.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property entry of the operation is read.
            var undoProperty = operation[0];
		
            ProxyTypes.PropertyId id=undoProperty.Id;
            object orgValue=undoProperty.Value;
            // Explicit cases exist only for the reference and the six scalars. The three XYTheta
            // composites fall to the default case.
            switch (id)
            {
                case ProxyTypes.PropertyId.StencilImageDefinition_StencilImageRef:
                    {
		                // The log shows the current value and the value being restored, using null
		                // when either side is absent.
		                ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + ((_fieldStencilImage != null) ? _fieldStencilImage.ToString() : null) + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

                        // The current object is kept before overwriting, so the swap holds both
                        // sides.
                        StencilImage newValue = _fieldStencilImage;
                        // The cast requires the stored value to be a StencilImage or null, which
                        // is what the setter records.
                        _fieldStencilImage = (StencilImage)orgValue;
                        // The coupler is rebuilt from the restored object, with OID 0 when it is
                        // null, so reads and traversals follow the undone reference.
                        if (_fieldStencilImage != null)
                            _fieldStencilImageId.SetOID(_fieldStencilImage.OID_Long, SessionInstance);
                        else
                            _fieldStencilImageId.SetOID(0, SessionInstance);
		                orgValue = newValue;
                        break;
                    }
                // The case is matched by property id, so each id must match the id the setter
                // passed to RollbackManager.
                case ProxyTypes.PropertyId.StencilImageDefinition_ProFlowCapable:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldProFlowCapable + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldProFlowCapable;
                        // Unboxing requires a boxed bool. It always is here, since the setter
                        // recorded the bool field.
                        _fieldProFlowCapable = (bool)orgValue;
                        orgValue = newValue;
                        break;
                    }
                case ProxyTypes.PropertyId.StencilImageDefinition_DistanceToImage:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldDistanceToImage + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldDistanceToImage;
                        // Restores the previous distance locally only. Nothing in this case calls
                        // the service.
                        _fieldDistanceToImage = (double)orgValue;
                        orgValue = newValue;
                        break;
                    }
                case ProxyTypes.PropertyId.StencilImageDefinition_Justification:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldJustification + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldJustification;
                        // Casts back to the enum type under which the setter recorded the value.
                        _fieldJustification = (Business.Types.PrinterJustificationTypes)orgValue;
                        orgValue = newValue;
                        break;
                    }
                case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XFront:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldRoughAlignV9XFront + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldRoughAlignV9XFront;
                        // Local swap only, like the other scalar cases; no service call.
                        _fieldRoughAlignV9XFront = (double)orgValue;
                        orgValue = newValue;
                        break;
                    }
                case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9XRear:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldRoughAlignV9XRear + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldRoughAlignV9XRear;
                        // Same swap for the rear value.
                        _fieldRoughAlignV9XRear = (double)orgValue;
                        orgValue = newValue;
                        break;
                    }
                case ProxyTypes.PropertyId.StencilImageDefinition_RoughAlignV9Y:
                    {
		
                        ProxyLogger.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] " +
                                                         "PropertyId [" + id + "] " +
                                                         "Value ] [" + _fieldRoughAlignV9Y + "] " +
                                                         "Orig Value = [" + (orgValue != null ? orgValue.ToString():null) + "].", "Undo");

        		
                        object newValue = _fieldRoughAlignV9Y;
                        // Same swap for the Y value.
                        _fieldRoughAlignV9Y = (double)orgValue;
                        orgValue = newValue;
                        break;
                    }
                default:
                    {
                        // Properties without a case here, the composites included, are left to the
                        // custom undo hook.
                        orgValue = OnCustomUndo(id, orgValue);
                        break;
                    }
            }
        }
		
					
		
		
        /// <summary>
        /// Searches all children (but not itself) if the Oid matches the given one. If so,
        /// it will return this object, if not, it continues down the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The method returns null if the OID could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Lossless widening to the long overload.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches all children (but not itself) if the Oid matches the given one. If so,
        /// it will return this object, if not, it continues down the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The method returns null if the OID could not be found.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject nFoundObject;

            try
            {
                // Despite its summary, this method first compares this object's own OID and
                // returns itself on a match.
                if (OID_Long == nOid)
                {
                    // 1. found us
                    nFoundObject = this;
                    return nFoundObject;
                }

                // 2. check all children
                ProxyArch.Interfaces.IObject nTempObject = null;
				// Each child is checked directly, then searched recursively, before the next child
				// is tried.
				if (_fieldForwardOffsets != null)
                {
                    if (_fieldForwardOffsets.OID_Long == nOid)
                    {
                        nFoundObject = _fieldForwardOffsets;
                        return nFoundObject;
                    }
                    
                    // Searches below ForwardOffsets; a match deeper in that subtree ends the
                    // search before ReverseOffsets is examined.
                    nTempObject = _fieldForwardOffsets.InternalFindObject(nOid);
                    if (nTempObject != null)
                    {
                        nFoundObject = nTempObject;
                        return nFoundObject;
                    }
		        }
				if (_fieldReverseOffsets != null)
                {
                    if (_fieldReverseOffsets.OID_Long == nOid)
                    {
                        nFoundObject = _fieldReverseOffsets;
                        return nFoundObject;
                    }
                    
                    nTempObject = _fieldReverseOffsets.InternalFindObject(nOid);
                    if (nTempObject != null)
                    {
                        nFoundObject = nTempObject;
                        return nFoundObject;
                    }
		        }
				if (_fieldRoughAlignV01 != null)
                {
                    if (_fieldRoughAlignV01.OID_Long == nOid)
                    {
                        nFoundObject = _fieldRoughAlignV01;
                        return nFoundObject;
                    }
                    
                    nTempObject = _fieldRoughAlignV01.InternalFindObject(nOid);
                    if (nTempObject != null)
                    {
                        nFoundObject = nTempObject;
                        return nFoundObject;
                    }
		        }

                // The referenced StencilImage is not searched here; only InternalFindObjectDeep
                // visits it. The hook covers anything else.
                nTempObject = OnInternalFindObject(nOid);
                nFoundObject = nTempObject;
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalFindObject(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }

            // Null when the hook also found nothing.
            return nFoundObject;
        }

        /// <summary>
        /// Searches the all children (but not itself) if the Oid matches the given one.
        /// This method is equal to the FindObject(...) method but searches all the
        /// hierarchy levels of the object
        /// </summary>
        /// <param name="nOid">Oid to be searched.</param>
        /// <returns>The method returns null if the OID could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Lossless widening to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches the all children (but not itself) if the Oid matches the given one.
        /// This method is equal to the FindObject(...) method but searches all the
        /// hierarchy levels of the object
        /// </summary>
        /// <param name="nOid">Oid to be searched.</param>
        /// <returns>The method returns null if the OID could not be found.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject nFoundObject;

                // The object's own OID is checked first, so a search for it never touches the
                // reference or the children.
                if (OID_Long == nOid)  // Stop checking, we found it (that's us!)
                    return this;
			
                // Resolves the StencilImage lazily so it can be searched. This can create a proxy
                // even when the OID being sought lies elsewhere.
                if (_fieldStencilImage == null && _fieldStencilImageId.IsLoaded)
                {
                    _fieldStencilImage = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
		        }
                if (_fieldStencilImage != null)
                { 
                    // The reference is searched before the three children, so a match there takes
                    // precedence.
                    if (_fieldStencilImage.OID_Long == nOid) // 1. found us
                        return _fieldStencilImage;
                    // 2. check all children recursively
			        nFoundObject = _fieldStencilImage.InternalFindObjectDeep(nOid);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			
	            // Children are checked in the fixed order ForwardOffsets, ReverseOffsets,
	            // RoughAlignV01, each directly and then recursively.
	            if (_fieldForwardOffsets != null)
                { 
                    if (_fieldForwardOffsets.OID_Long == nOid) // 1. found us
                        return _fieldForwardOffsets;
                    // 2. check all children recursively
			        nFoundObject = _fieldForwardOffsets.InternalFindObjectDeep(nOid);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			
	            if (_fieldReverseOffsets != null)
                { 
                    if (_fieldReverseOffsets.OID_Long == nOid) // 1. found us
                        return _fieldReverseOffsets;
                    // 2. check all children recursively
			        nFoundObject = _fieldReverseOffsets.InternalFindObjectDeep(nOid);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			
	            if (_fieldRoughAlignV01 != null)
                { 
                    if (_fieldRoughAlignV01.OID_Long == nOid) // 1. found us
                        return _fieldRoughAlignV01;
                    // 2. check all children recursively
			        nFoundObject = _fieldRoughAlignV01.InternalFindObjectDeep(nOid);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			


                // Whatever the hook returns, null included, is the final result.
                nFoundObject = OnInternalFindObjectDeep(nOid);
                return nFoundObject;
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalFindObjectDeep(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches the nested hierarchy for a Server Object with the given Server ID.
        /// This is a recursive method, or leaf nodes have overloaded and return null;
        /// </summary>
        /// <param name="nServerObjectId">Server ID to search for</param>
        /// <returns>The found object, else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Lossless widening to the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the nested hierarchy for a Server Object with the given Server ID.
        /// This is a recursive method, or leaf nodes have overloaded and return null;
        /// </summary>
        /// <param name="nServerObjectId">Server ID to search for</param>
        /// <returns>The found object, else null</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject nFoundObject = null;

                // Only the reference can match at this level; this object's own OID is never
                // compared. Example: with a coupler OID of 900, searching for 900 returns the
                // StencilImage, resolving it first if needed.
                if (_fieldStencilImageId.IsLoaded && (_fieldStencilImageId.OID) == nServerObjectId)
                {
                    if (_fieldStencilImage == null)
                    {
		                _fieldStencilImage = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
		            }
                    
                    // Logs the found object's type through its ObjectType property before
                    // returning it.
                    ProxyLogger.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldStencilImage.ObjectType);
                    return _fieldStencilImage;
                }
			
	            // The XYTheta children cannot match themselves here; they are only asked to search
	            // further down.
	            if (_fieldForwardOffsets != null)
                { 
			        nFoundObject = _fieldForwardOffsets.InternalFindServerObject(nServerObjectId);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			
	            if (_fieldReverseOffsets != null)
                { 
			        nFoundObject = _fieldReverseOffsets.InternalFindServerObject(nServerObjectId);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			
	            if (_fieldRoughAlignV01 != null)
                { 
			        nFoundObject = _fieldRoughAlignV01.InternalFindServerObject(nServerObjectId);
		            if (nFoundObject != null)
			            return nFoundObject;
		        }
			

                // The hook has the last word when neither the reference nor the children produced
                // a match.
                nFoundObject = OnInternalFindServerObject(nServerObjectId);
                return nFoundObject;
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalFindServerObject(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursive method to get all the child objects with ServerId's filled in.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Should only loaded children be included or load all children</param>
        /// <param name="nHierarchyLevel">Current level of hierarchy </param>
        /// <param name="dictServerObjects">current dictionary of all the server child objects within this object</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Example: a caller passes level 0, so the StencilImage is stored at level 1 and
                // each child receives 1 for its own subtree.
                nHierarchyLevel++; // Now this should be the added and stored with a hierarchy level associated

                // Now check our children.
                if (_fieldStencilImage == null && !bOnlyIncludeLoaded && _fieldStencilImageId.IsLoaded)
                {
		            // The reference is resolved only when the caller wants unloaded children
		            // included and the coupler holds an OID.
		            _fieldStencilImage = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
		        }
                // Only a server object is added; a non-server StencilImage is not recorded or
                // traversed.
                if (_fieldStencilImage != null && _fieldStencilImage.IsServerObject)
                {
                    // The first level recorded for an object stays, even when the same object is
                    // reached again at another level.
                    if (!dictServerObjects.ContainsKey(_fieldStencilImage))
                        dictServerObjects.Add(_fieldStencilImage, nHierarchyLevel);
                        
                    // Recursion continues into the StencilImage even when it was already in the
                    // dictionary.
                    _fieldStencilImage.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
			
	            // Resource children are skipped entirely; others are searched for server objects
	            // at the raised level.
	            if (_fieldForwardOffsets != null && !_fieldForwardOffsets.IsResourceObject)
                {
                    _fieldForwardOffsets.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
			
	            if (_fieldReverseOffsets != null && !_fieldReverseOffsets.IsResourceObject)
                {
                    _fieldReverseOffsets.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
			
	            if (_fieldRoughAlignV01 != null && !_fieldRoughAlignV01.IsResourceObject)
                {
                    _fieldRoughAlignV01.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
			


                // The hook runs last, with the same raised level the children received.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalGetChildServerObjects(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursive method to get this object and all its child sub objects.
        /// </summary>
        /// <param name="childObjects">List the objects are added to</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // Now check our children.
		        childObjects.Add(this);

                // Pre-order list: this object comes first, then each child that is neither a
                // resource object nor a named object, with its subtree.
                if (_fieldForwardOffsets != null && !_fieldForwardOffsets.IsResourceObject && !_fieldForwardOffsets.IsNamedObject)
                {
                    _fieldForwardOffsets.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldReverseOffsets != null && !_fieldReverseOffsets.IsResourceObject && !_fieldReverseOffsets.IsNamedObject)
                {
                    _fieldReverseOffsets.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldRoughAlignV01 != null && !_fieldRoughAlignV01.IsResourceObject && !_fieldRoughAlignV01.IsNamedObject)
                {
                    _fieldRoughAlignV01.InternalGetChildSubObjects(childObjects);
                }

                // The referenced StencilImage is never listed here, since it is not a sub-object.
                // The hook can add more entries.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalGetChildSubObjects(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursive check if the given OID is somewhere referenced in the whole hierarchy of this object
        /// Returns true if found.  Does not send querires to the server.
        /// This is a recursive method, for leaf nodes called is overridded.
        /// </summary>
        /// <param name="nOid">OID to check in this object hierarchy</param>
        /// <returns>true if found, else false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Recursive check if the given OID is somewhere referenced in the whole hierarchy of this object
        /// Returns true if found.  Does not send querires to the server.
        /// This is a recursive method, for leaf nodes called is overridded.
        /// </summary>
        /// <param name="nOid">OID to check in this object hierarchy</param>
        /// <returns>true if found, else false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True at once when the OID is this object's own.
                if (OID_Long == nOid)  // 1. found us that's us.
                    return true;
			
	            // 2. check all children
	            if (_fieldStencilImage != null)
                { 
                    // Only a StencilImage that is already cached is checked. A reference still
                    // held only as an OID in the coupler is not resolved, so it cannot match here.
                    if (_fieldStencilImage.OID_Long == nOid) // 1. found us
                        return true;
                    if (_fieldStencilImage.InternalIsReferencedInHierarchy(nOid))
                        return true;
		        }
			
	            // Each child is compared directly and then searched recursively, in the same order
	            // as in the other traversals.
	            if (_fieldForwardOffsets != null)
                { 
                    if (_fieldForwardOffsets.OID_Long == nOid) // 1. found us
                        return true;
                    if (_fieldForwardOffsets.InternalIsReferencedInHierarchy(nOid))
                        return true;
		        }
			
	            if (_fieldReverseOffsets != null)
                { 
                    if (_fieldReverseOffsets.OID_Long == nOid) // 1. found us
                        return true;
                    if (_fieldReverseOffsets.InternalIsReferencedInHierarchy(nOid))
                        return true;
		        }
			
	            if (_fieldRoughAlignV01 != null)
                { 
                    if (_fieldRoughAlignV01.OID_Long == nOid) // 1. found us
                        return true;
                    if (_fieldRoughAlignV01.InternalIsReferencedInHierarchy(nOid))
                        return true;
		        }
			
                // When nothing loaded matched, the hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                ProxyLogger.Logger.DoLog("StencilImageDefinition.InternalIsReferencedInHierarchy(): Got exception!", ProxyLogger.Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
			
    }
}
