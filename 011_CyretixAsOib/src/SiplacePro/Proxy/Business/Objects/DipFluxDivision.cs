/*
 * Proxy-side object for a dip flux division that keeps a local copy of two values, a flux
 * thickness and a coupled flux material, and sends creation, reloads, property changes and
 * association updates to a remote service channel fetched from SessionManager for the object's
 * session. Each channel call runs in the same retry loop, whose counter is advanced only through
 * ReliableChannelHelper, and a success marks the session's service alive. Setters record the
 * previous value with RollbackManager before changing the cache, so IUndo.Undo can swap it back.
 * Server notifications, deserialization and hierarchy searches read or update the same three
 * fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Dynamic;
    using System.Linq;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Modules;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.McDataAccess;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Interop;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Notifications.Types;
    using Cyretix.As.Oib.SiplacePro.Grps.ProxyBusiness.Core;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Network;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Managers;
    using Cyretix.As.Oib.SiplacePro.Proxy.ExceptionHandling;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    
    
    
    /// <summary>
    /// Class ProxyBiz.DipFluxDivision. 
    /// </summary>
    [Serializable]
    public sealed class DipFluxDivision : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Constructors Public
        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="nFluxThickness.html">int? nFluxThickness.html.</param>
        /// <param name="objFluxMaterial.html">Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objFluxMaterial.html.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipFluxDivision(Nullable<int> nFluxThickness, ProcessMaterial objFluxMaterial)
        : base()
        {
            // Debug-only trace of the constructor call; the OID expression inside the text is part
            // of a literal string and is not evaluated.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");
            }
            #region Create ActionScope
            // The obsolete overloads call the default base constructor, so SessionInstance is
            // whatever session the base class supplies. The whole create runs in one
            // TransactionScope, which is committed only if the retry loop ends without an
            // exception leaving the using block.
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                #region Call Create
                // The counter lives outside the loop because ReliableChannelHelper changes it by
                // ref. The for statement has no increment of its own, so an attempt is used up
                // only through ForceCheckAlive or HandleCommunicationError. If
                // MaxNumberOfRetryAttempts is zero, the body never runs and no object is created,
                // yet the scope below still commits.
                int nNumberOfRetries;
                for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // When the session is marked down and is not still initializing, this pass
                        // only probes the connection and loops again without calling the service.
                        // During initialization the call goes ahead even if the alive flag is
                        // false.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                        }
                        else
                        {
                            // Builds the data object sent to the service. Only non-null arguments
                            // are copied, so a null thickness or null material leaves the data
                            // object's own value in place.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision dataObject = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision();
                            #region Set DataObject from Paramters
                            if(nFluxThickness != null)
                            {
                                dataObject.FluxThickness = (int)nFluxThickness;
                            }
                            if(objFluxMaterial != null)
                            {
                                // The material travels as its OID, not as the proxy instance.
                                dataObject.FluxMaterial = objFluxMaterial.OID;
                            }
                            #endregion
                            #region Call LoadData
                            // The server's returned data, not the arguments, is what LoadData
                            // writes into this proxy, including the OID the server assigned.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            #endregion
                            // A successful round trip sets the alive flag again, and break leaves
                            // the loop without touching the counter.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(CommunicationException ce)
                    {
                        // Communication and socket failures both go to the helper with the counter
                        // by ref; the loop then checks the limit again. The loop itself raises
                        // nothing when the limit is reached.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        // Any other exception is logged and rethrown unchanged, so the using block
                        // is left without Commit.
                        Logger.DoLog("DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                #endregion
                #region Handle Potential Re-Connect
                #endregion
                // Reached after a success, or when the retry limit ends the loop without an
                // exception.
                transactionScope.Commit ();
            }
            #endregion
        }


        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="nFluxThickness.html">int? nFluxThickness.html.</param>
        /// <param name="objFluxMaterial.html">Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objFluxMaterial.html.</param>
        /// <param name="session.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session.html.</param>
        public DipFluxDivision(Nullable<int> nFluxThickness, ProcessMaterial objFluxMaterial, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // Same debug trace as the obsolete overload; the text does not name the session
            // argument.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");
            }
            #region Create ActionScope
            // Same create sequence as the obsolete overload, except that the given session goes to
            // the base constructor, so SessionInstance, the retry limit and the channel all come
            // from it.
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                #region Call Create
                int nNumberOfRetries;
                // The counter again moves only through the ReliableChannelHelper calls below.
                for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                        }
                        else
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision dataObject = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision();
                            #region Set DataObject from Paramters
                            if(nFluxThickness != null)
                            {
                                dataObject.FluxThickness = (int)nFluxThickness;
                            }
                            if(objFluxMaterial != null)
                            {
                                dataObject.FluxMaterial = objFluxMaterial.OID;
                            }
                            #endregion
                            #region Call LoadData
                            // LoadData maps a negative OID in the returned data through
                            // SessionInstance.MapOids when a mapping exists.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            #endregion
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(CommunicationException ce)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        // The logged signature differs from the obsolete overload so the two
                        // constructors can be told apart in the log.
                        Logger.DoLog("DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                #endregion
                #region Handle Potential Re-Connect
                #endregion
                // Commit runs only when no exception propagated out of the loop.
                transactionScope.Commit ();
            }
            #endregion
        }

        #endregion
        #region Properties Public
        #endregion
        #region Methods Public
        /// <summary>
        /// Creates an object with no initial values by calling Create() instead of
        /// CreateWithInitialData. Unlike the overloads that take values, it opens no
        /// TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipFluxDivision()
        : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision()");
            }
            #region Call Create
            int nNumberOfRetries;
            for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                    }
                    else
                    {
                        #region Call LoadData
                        // Create() takes no arguments, so thickness and material come entirely
                        // from the server's response.
                        LoadData(GetChannel().Create());
                        #endregion
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(CommunicationException ce)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("DipFluxDivision(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion
        }


        /// <summary>
        /// Session-bound variant of the empty create; the retry loop and the LoadData path match
        /// the obsolete overload.
        /// </summary>
        public DipFluxDivision(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision()");
            }
            #region Call Create
            int nNumberOfRetries;
            for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                    }
                    else
                    {
                        #region Call LoadData
                        LoadData(GetChannel().Create());
                        #endregion
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(CommunicationException ce)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("DipFluxDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion
        }

        #region Implementation of IDeserializationCallback 
        /// <summary>
        /// Points the object at Session.InitializingSessionForDeserialization before anything uses
        /// SessionInstance, then re-registers resource objects in that session's static non-server
        /// cache under their OID, and finally restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Both conditions must hold; a non-resource object is not cached here.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
        #endregion
        #region Constructors Internal
        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="data.html">Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data.html.</param>
        /// <param name="parent.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent.html.</param>
        /// <param name="session.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session.html.</param>
        internal DipFluxDivision(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // Wraps data that arrived with a parent, so no channel call is made. The parent is set
            // first, and the object joins the parent's sub-object cache only after LoadData has
            // set its OID.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="data.html">Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data.html.</param>
        /// <param name="parent.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent.html.</param>
        /// <param name="aid.html">Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid.html.</param>
        /// <param name="session.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session.html.</param>
        internal DipFluxDivision(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // Same steps as the previous constructor with different SetParent flags; the
            // association id is stored for OnUpdatedAssociation after the data is loaded.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="parent.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent.html.</param>
        /// <param name="notificationCreate.html">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate.html.</param>
        /// <param name="session.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session.html.</param>
        internal DipFluxDivision(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification without a server call; the base
            // constructor receives the notification itself.
            SetParent(parent, false, true);
            // The type is set explicitly because LoadData, which normally sets it, is not called
            // here.
            UpdateObjectType(ObjectType.DipFluxDivision);
            // An embedded update is applied through the same path as live update notifications.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even without an embedded update, so the fields then keep their
            // initializers, thickness 100 and no material.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxDivision. 
        /// </summary>
        /// <param name="parent.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent.html.</param>
        /// <param name="aid.html">Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid.html.</param>
        /// <param name="session.html">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session.html.</param>
        internal DipFluxDivision(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // Association-only placeholder: no data is loaded, the fields keep their initial
            // values and only the association id is stored.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipFluxDivision);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region Methods Internal
        /// <summary>
        /// Lets base-class code pass generic data; data of another type, or null, fails the cast
        /// and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision objectData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision;
            if(objectData != null)
            {
                LoadData(objectData);
            }
        }


        /// <summary>
        /// Loads data into class from the input object. 
        /// </summary>
        /// <param name="data.html">Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data.html.</param>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision data)
        {
            // LockObject keeps two loads on the same instance from interleaving.
            lock(LockObject)
            {
                // A resource object that is already loaded ignores later data, so Reload and
                // notification loads leave it as it is.
                if(IsLoaded && IsResourceObject) return;
                // This log is not gated by IsDebugEnabled and reads data.OID, so data must not be
                // null.
                Logger.DoLog("Loading DipFluxDivision with OID: {0}", data.OID);
                // IsLoaded stays false while the fields are replaced and becomes true only at the
                // end.
                IsLoaded = false;
                // Negative OIDs are looked up in SessionInstance.MapOids; a mapped id is written
                // back into data as well. For example data.OID -3 with MapOids[-3] = 512 loads as
                // OID 512, while an unmapped -3 stays -3.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = (int)SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is fixed before base.LoadData and before the caches are updated, so both
                // use the final id.
                SetOid(data.OID);
                // call base version
                base.LoadData(data);
                // add myself to the registry for new non-server objects.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Only the material's OID goes into the coupler. The cached instance is cleared so
                // the FluxMaterial getter or a deep search resolves it again against the new id.
                _fieldFluxThickness = data.FluxThickness;
                _fieldFluxMaterialId.SetOID(data.FluxMaterial, SessionInstance);
                _fieldFluxMaterial = null;
                // Resource objects are also kept in the static non-server cache keyed by OID, the
                // same cache OnDeserialization fills.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.DipFluxDivision);
                // The hook sees the raw data while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches current data by OID, parent and server object id and loads it, without a
        /// TransactionScope. For a resource object that is already loaded, LoadData returns early,
        /// so the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision.Reload()");
            }
            #region Call Reload
            int nNumberOfRetries;
            for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                    }
                    else
                    {
                        #region Call Reload
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision dataObject = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        #endregion
                        #region Call LoadData
                        LoadData(dataObject);
                        #endregion
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(CommunicationException ce)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("DipFluxDivision.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]
        /// </summary>
        [RangeValue(0, 999999)]
        [DefaultValue(100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FluxThickness
        {
            // Returns the cached value; no server call is made.
            get
            {
                return _fieldFluxThickness;
            }
            set
            {
                // An equal value returns before any transaction or server call, so setting the
                // current value records no rollback entry.
                if(_fieldFluxThickness.Equals(value)) return;
                // Create ActionScope
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Call Set
                    // Same retry pattern as the constructors; the counter moves only through
                    // ReliableChannelHelper.
                    int nNumberOfRetries;
                    for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            }
                            else
                            {
                                #region Call Channel
                                // The server is updated first; if it throws, the rollback entry
                                // and the local cache stay untouched.
                                GetChannel().set_FluxThickness(OID, ParentId, ServerObjectId, value);
                                #endregion
                                #region Setup Rollback
                                // The old value must be recorded before it is overwritten;
                                // swapping these steps would make rollback restore the new value.
                                RollbackManager.Set(_fieldFluxThickness, PropertyId.DipFluxDivision_FluxThickness, this);
                                #endregion
                                #region Assign Local Cache
                                // The cache changes only after the server accepted the value.
                                _fieldFluxThickness = value;
                                #endregion
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                        }
                        catch(Exception exc)
                        {
                            Logger.DoLog("DipFluxDivision:int FluxThickness: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    #endregion
                    #region Handle Potential Re-Connect
                    #endregion
                    // Reached only when the loop ends without an exception.
                    transactionScope.Commit ();
                }
                #region Call Notification
                #endregion
            }
        }
        /// <summary>
        /// Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ProcessMaterial FluxMaterial
        {
            // Resolves the material lazily: with no cached instance but an id in the coupler, the
            // helper supplies the ProcessMaterial proxy for that id and the result is cached. With
            // no id in the coupler the getter returns null without a server call.
            get
            {
                try
                {
                    if(_fieldFluxMaterial == null)
                    {
                        if(_fieldFluxMaterialId.IsLoaded)
                        {
                            _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                        }
                    }
                    return _fieldFluxMaterial;
                }
                catch(Exception exc)
                {
                    Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            set
            {
                // Returns early in two cases: a cached material equal to the value, or no coupled
                // id and a null value. A coupled id that is not yet resolved into an instance does
                // not match the first test, so assigning that same material still calls the
                // server.
                if(!(_fieldFluxMaterial == null) && _fieldFluxMaterial.Equals(value) || _fieldFluxMaterialId.IsLoaded == false && value == null) return;
                // The session check on the new value runs before the transaction opens, so a
                // rejected value sends nothing.
                ValidateObjectSessionInstances(value);
                // Create ActionScope
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Call Set
                    int nNumberOfRetries;
                    for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            }
                            else
                            {
                                #region Call Channel
                                // A non-null value is sent through set_FluxMaterialRef with its
                                // OID; the coupler is updated, the previous instance recorded for
                                // rollback, and then the cache is replaced.
                                if(value != null)
                                {
                                    GetChannel().set_FluxMaterialRef(OID, ParentId, ServerObjectId, new Nullable<int>(value.OID));
                                    _fieldFluxMaterialId.SetOID(value.OID, SessionInstance);
                                    // Only the cached instance is recorded, not the coupler id;
                                    // Undo rebuilds the id from the instance.
                                    RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                                    _fieldFluxMaterial = value;
                                }
                                else
                                {
                                    // Clearing sends a null id through set_FluxMaterial, and the
                                    // coupler is reset to 0, the same id Undo uses when the
                                    // restored instance is null.
                                    GetChannel().set_FluxMaterial(OID, ParentId, ServerObjectId, default(int?));
                                    _fieldFluxMaterialId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                                    _fieldFluxMaterial = null;
                                }
                                #endregion
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                        }
                        catch(Exception exc)
                        {
                            Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    #endregion
                    #region Handle Potential Re-Connect
                    #endregion
                    // Commit runs only when no exception left the loop.
                    transactionScope.Commit ();
                }
                #region Call Notification
                #endregion
            }
        }


        /// <summary>
        /// Sends this object's association id to the server as an int. No local state changes and
        /// no TransactionScope is opened.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision.OnUpdatedAssociation()");
            }
            #region Call AssociationChanged
            int nNumberOfRetries;
            for (nNumberOfRetries=0; nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                    }
                    else
                    {
                        #region Call Channel
                        // Succeeds or fails as a whole; a communication failure repeats the full
                        // call on the next pass.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        #endregion
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch(CommunicationException ce)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("DipFluxDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion
        }

        /// <summary>
        /// Looked up by contract name for the current session on every call rather than stored, so
        /// each retry pass asks SessionManager again.
        /// </summary>
        private IDipFluxDivision GetChannel()
        {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDipFluxDivision>("IDipFluxDivision", SessionInstance);
        }

        #region Implementation of IProxy 
        /// <summary>
        /// Exposes the proxy. 
        /// </summary>
        /// <returns>System.Object.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the service channel itself, giving callers direct access to the contract
            // operations.
            return GetChannel();
        }

        #endregion
        #region Methods Internal
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Creation notifications are handled entirely by the custom hook.
            var subObjectAssociationName = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion

        #region Methods Internal
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Whether a deleted sub-object concerned this object is decided by the custom hook;
            // its answer is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Methods Internal
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one by one in order, each with its own version.
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.DipFluxDivision_FluxThickness:
                        // NewValue is cast straight to int, so the packet must carry an int for
                        // this property.
                        SetVersionAndUpdate(PropertyId.DipFluxDivision_FluxThickness, version, ref _fieldFluxThickness, (int)packet.NewValue);
                        break;
                    case PropertyId.DipFluxDivision_FluxMaterialRef:
                        // The int is the new material's OID; the helper receives both the cached
                        // instance and the coupler, so it can update the id and the instance
                        // together.
                        SetVersionAndUpdateReference(PropertyId.DipFluxDivision_FluxMaterialRef, version, ref _fieldFluxMaterial, _fieldFluxMaterialId, (int)packet.NewValue);
                        break;
                    default:
                        // Property ids this class does not know go to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Methods Public
        /// <summary>
        /// Logging wrapper around InternalFindObject; exceptions are logged and rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block also runs after an exception, so a failure is followed by a
                // "did not find" entry.
                if (result != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }


        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which may resolve and cache the coupled
        /// material as a side effect.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }


        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging, so a null dictionary fails immediately.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The count covers every entry in the dictionary, including those added before
                // this call.
                Logger.DoLog("DipFluxDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// Unlike the other wrappers, this one writes no debug trace at the start.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        /// <summary>
        /// Logging wrapper around InternalFindServerObject; result null means neither the material
        /// nor the hook matched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("DipFluxDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }


        /// <summary>
        /// Logging wrapper; the finally block logs the result, still false after an exception.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipFluxDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DipFluxDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }

            return result;
        }


        /// <summary>
        /// Uses only the first property of the operation. The current field value and the stored
        /// value are swapped, e.g. a thickness of 150 with a stored 100 becomes 100 and the local
        /// value then holds 150. Only the local cache and coupler change; no server call is made.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.DipFluxDivision_FluxThickness:
                    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFluxThickness + "] Orig Value = [" + value + "].", "Undo");
                    object fluxThicknessOrgValue = _fieldFluxThickness;
                    _fieldFluxThickness = (int) value;
                    value = fluxThicknessOrgValue;
                    break;
                case PropertyId.DipFluxDivision_FluxMaterialRef:
                    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFluxMaterial + "] Orig Value = [" + value + "].", "Undo");
                    object fluxMaterialOrgValue = _fieldFluxMaterial;
                    // The cast needs a ProcessMaterial or null; the coupler id follows the
                    // restored instance, 0 when it is null.
                    _fieldFluxMaterial = (ProcessMaterial) value;
                    if (_fieldFluxMaterial != null)
                        _fieldFluxMaterialId.SetOID(_fieldFluxMaterial.OID, SessionInstance);
                    else
                        _fieldFluxMaterialId.SetOID(0, SessionInstance);
                    value = fluxMaterialOrgValue;
                    break;
            	default:
                    // Properties this class does not know are undone by the custom hook.
                    value = OnCustomUndo(propertyId, value);
            		break;
            }
        }
        #endregion
        #region Methods Internal
        /// <summary>
        /// Matches only this object's own OID before asking the hook; the material is not searched
        /// here, unlike InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject result = null;
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject result = null;
                if (OID == nOid)
                {
                    return this;
                }
                // A search resolves and caches the coupled material, so later getter calls reuse
                // the instance.
                if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
                {
                    _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                }
                if (_fieldFluxMaterial != null)
                {
                    // The material's own subtree is searched before the material's OID is
                    // compared.
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFluxMaterial)).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldFluxMaterial.OID == nOid)
                    {
                        return _fieldFluxMaterial;
                    }
                }
                // The hook is asked only when neither this object nor the material matched.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result = null;
                // Compares the coupler id first, so the material is resolved only when it is the
                // one being sought.
                if (_fieldFluxMaterialId.IsLoaded && _fieldFluxMaterialId.OID == nServerObjectId)
                {
                    if (_fieldFluxMaterial == null)
                    {
                        _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFluxMaterial.ObjectType);
                    return _fieldFluxMaterial;
                }
                // Falls back to the hook when the coupled id does not match or no id is set.
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The material sits one level below the level passed in: called with 0, the
                // material is recorded at 1 and its own children start from 1.
                nHierarchyLevel = nHierarchyLevel + 1;
                // With bOnlyIncludeLoaded false, an unresolved coupler is resolved so the material
                // can be listed; with true, only an already cached instance counts.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
                    {
                        _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
                    }
                }
                // Only materials that are server objects are added and recursed into.
                if (_fieldFluxMaterial != null && _fieldFluxMaterial.IsServerObject)
                {
                    // The first level recorded for an object is kept; the recursion still runs for
                    // an object already present.
                    if (!dictServerObjects.ContainsKey(_fieldFluxMaterial))
                    {
                        dictServerObjects.Add(_fieldFluxMaterial, nHierarchyLevel);
                    }
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFluxMaterial)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds this object itself; any further sub-objects come from the hook.
                childObjects.Add (this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID ends the search at once.
                if (OID == nOid)
                {
                    return true;
                }
                // Unlike InternalFindObjectDeep, the coupler is not resolved here, so a material
                // that has not been loaded into an instance is not searched.
                if (_fieldFluxMaterial != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFluxMaterial)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldFluxMaterial.OID == nOid)
                    {
                        return true;
                    }
                }
                // The hook decides when neither this object nor the material matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion
        #region Variables Fields
        /// <summary>
        /// Cached material instance; null either when no material is set or when the coupler id has
        /// not been resolved yet.
        /// </summary>
        private ProcessMaterial _fieldFluxMaterial;
        /// <summary>
        /// The initializer 100 matches the DefaultValue attribute and is the value until data is
        /// loaded.
        /// </summary>
        private int _fieldFluxThickness = 100;
        /// <summary>
        /// Holds the material's OID independently of the cached instance; 0 is written when no
        /// material is set.
        /// </summary>
        readonly Coupler _fieldFluxMaterialId = new Coupler();
        #endregion
    }
}
