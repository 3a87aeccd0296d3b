/*
 * Client-side proxy for one recipe element on a remote service. It keeps a local copy of two
 * values, the linked Recipe and Priority, and forwards every other property read or write straight
 * to a typed service channel. Each service call uses the same retry loop: while the session is
 * marked not alive the loop asks ReliableChannelHelper to check it, communication and socket
 * errors go back to that helper, and any other exception is logged and rethrown. Calls that change
 * data run inside a TransactionScope that commits after the loop. Update notifications, undo
 * operations and hierarchy searches all read and write the same cached recipe, coupler and
 * priority fields.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ServiceModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Contracts=Cyretix.As.Oib.SiplacePro.Contracts;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchAttr=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizTypes=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArchTypes=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyContracts=Cyretix.As.Oib.SiplacePro.Contracts;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so the fields below travel with the object; after deserialization
    /// OnDeserialization re-attaches it to a session and cache.
    /// </summary>
    [Serializable()]
    public sealed class RecipeElement : ProxyArch::BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch::Interfaces.IProxy, ProxyArch::Interfaces.IUndo
    {
        /// <summary>
        /// Lazily resolved proxy for the linked Recipe. It stays null until the Recipe getter or a
        /// search method resolves it from _fieldRecipeId, and LoadData clears it so that the next
        /// read resolves it again.
        /// </summary>
        private Recipe _fieldRecipe;
        /// <summary>
        /// Coupler that holds the linked recipe's OID; IsLoaded tells whether a link is known.
        /// Readonly because only its OID is changed through SetOID, never the instance itself.
        /// </summary>
        private readonly Coupler _fieldRecipeId = new Coupler();
        /// <summary>
        /// Local copy of Priority. LoadData, the Priority setter, update notifications and Undo all
        /// write it, so the getter never calls the service.
        /// </summary>
        private int _fieldPriority = 0;

        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RecipeElement(Recipe objRecipe, int? nPriority)
        {
            // Checks IsDebugEnabled first so the start message is only built when debug logging is
            // on.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement(objRecipe==null?0:objRecipe.OID,nPriority)");
            }
            // The scope wraps the create call so that the new server object and the loaded state
            // commit together; an exception that leaves this using block disposes the scope
            // without reaching Commit.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The header never advances iRetry; only the helper calls, which take it by ref,
                // can move it toward MaxNumberOfRetryAttempts, so the loop ends through break, a
                // rethrow, or those helpers.
                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // Skips the service call while the session is marked not alive, unless the
                        // session is still initializing; ForceCheckAlive may update iRetry and the
                        // alive state before the next pass.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.RecipeElement data = new Contracts.Data.Business.Objects.RecipeElement();

                            // A null recipe leaves data.Recipe at its default, so the server
                            // creates the element without a recipe link.
                            if(objRecipe!=null)
                            {
                                data.Recipe = objRecipe.OID;
                            }

                            // A null priority leaves data.Priority at its default, which for an
                            // int field is 0.
                            if (nPriority.HasValue)
                            {
                                data.Priority = nPriority.Value;
                            }

                            // The server returns the created object's data, and LoadData takes its
                            // OID and fields from that, so the proxy reflects what the server
                            // assigned and not only the values sent.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            // Only a successful call reaches this break and the alive flag; a
                            // failed pass stays in the loop.
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        // Communication failures are not rethrown here; the helper decides through
                        // iRetry whether the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any exception other than the two communication types is treated as
                        // final: it is logged and rethrown, so no retry occurs and the scope is
                        // not committed.
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                // Reached after the loop exits.
                ts.Commit();
            }

        }


        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
        public RecipeElement(Recipe objRecipe, int? nPriority, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) // Necessary to call base class constructor so this constructor will have a session instance stored in the object.
        {
            // Same create flow as the obsolete overload, but the base constructor receives the
            // explicit session, so SessionInstance, and with it the channel and retry limit,
            // belongs to that session.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement(objRecipe==null?0:objRecipe.OID,nPriority)");
            }
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.RecipeElement data = new Contracts.Data.Business.Objects.RecipeElement();

                            if(objRecipe!=null)
                            {
                                data.Recipe = objRecipe.OID;
                            }

                            if (nPriority.HasValue)
                            {
                                data.Priority = nPriority.Value;
                            }

                            // The create request carries the optional recipe OID and priority;
                            // LoadData then overwrites the local fields with the values the server
                            // returns.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                ts.Commit();
            }

        }

        /// <summary>
        /// Read-only pass-through to the linked recipe's board elements; reading Recipe may resolve
        /// the recipe proxy from the coupler first. Returns null when no recipe is linked.
        /// </summary>
        public ProxyArch::Collections.ListProxy<BoardElement> BoardElements
        {
            get
            {
                if (Recipe != null)
                {
                    return Recipe.BoardElements;
                }
                return null;
            }
        }

        /// <summary>
        /// Same as BoardElements, but for the recipe's second board element list.
        /// </summary>
        public ProxyArch::Collections.ListProxy<BoardElement> Board2Elements
        {
            get
            {
                if (Recipe != null)
                {
                    return Recipe.Board2Elements;
                }
                return null;
            }
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object has no live session, so it is bound to the shared
            // deserialization session before anything uses the cache.
            SetSessionInstance(ProxyArch::Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the static cache, matching what LoadData
            // does for them on a normal load.
            if(_session!= null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            
            // Parent links are restored last, after the session has been set.
            SetParentsAfterDeserialization();

        }

        
        
        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RecipeElement()
        {
            // Obsolete parameterless create: no session is passed to a base constructor, so
            // SessionInstance is whatever the base class provides by default.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // Create() takes no initial values; every field comes from the
                            // server's defaults in the returned data.
                            Contracts.Data.Business.Objects.RecipeElement data = GetChannel().Create();
                            LoadData(data);

                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                ts.Commit();
            }
        }

        
        
        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
		public RecipeElement(Recipe initObj)
        {
            // Uses the session of the given recipe for the scope, retry limit and alive checks,
            // and passes the recipe's OID to the server's Create overload.
            using (TransactionScope ts = new TransactionScope(initObj.SessionInstance))
            {
                for(int iRetry=0; iRetry < initObj.SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // The recipe OID goes to Create so the server returns data for an
                            // element tied to that recipe, which LoadData then applies.
                            Contracts.Data.Business.Objects.RecipeElement data = GetChannel().Create(initObj.OID);
                            LoadData(data);

                            // Indicate Service call succeeded.
                            initObj.SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, initObj.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, initObj.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(ProxyBiz.Recipe initObj): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                ts.Commit();
            }
        }

        
        
        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
        public RecipeElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) // Necessary to call base class constructor so this constructor will have a session instance stored in the object.
        {
            // Session-aware form of the parameterless create; the scope and retries use the
            // session given to the base constructor.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.RecipeElement data = GetChannel().Create();
                            LoadData(data);

                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                ts.Commit();
            }
        }

        
        
        // Constructor for Create. For use by client applications and
        // scripts only. The object is created on the Server. All
        // Create constructors perform the same actions except for
        // initializing the new object with any of the given
        // parameters.
        public RecipeElement(Recipe initObj, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) // Necessary to call base class constructor so this constructor will have a session instance stored in the object.
        {
            // Session-aware form of the recipe-based create: the session comes from the parameter,
            // not from initObj, and only initObj.OID is sent to the server.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.RecipeElement data = GetChannel().Create(initObj.OID);
                            LoadData(data);

                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.

                ts.Commit();
            }
        }
        
        
        // Constructor for instantiating a proxy object representing
        // an existing server object used by client applications and
        // scripts only
        internal RecipeElement(Contracts.Data.Business.Objects.RecipeElement data, ProxyArch::Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) // Necessary to call base class constructor so this constructor will have a session instance stored in the object.
        {
            // The parent is set before LoadData so that, when data is loaded and the object is
            // registered in the cache, ParentId and the parent link are already in place.
            SetParent(parent, false, true);
            LoadData(data);
            // Registers this proxy under its parent after LoadData has set the OID.
            AddToServerObjectSubObjectCache(parent);
        }

        // Constructor for instantiating a proxy object representing
        // an existing server object used by client applications and
        // scripts only
        internal RecipeElement(Contracts.Data.Business.Objects.RecipeElement data, ProxyArch::Interfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) // Necessary to call base class constructor so this constructor will have a session instance stored in the object.
        {
            // Same as the constructor above, and also stores the association id that
            // OnUpdatedAssociation later sends to the service.
            SetParent(parent, false, true);
            LoadData(data);
            // Assigned after LoadData, so loading data does not overwrite it.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        // Constructor for instantiating a client proxy representing a
        // server object created by notification. Used internally.
        internal RecipeElement(ProxyArch::Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification instead of from full data; the base
            // constructor takes its identity from the notification.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.RecipeElement);

            // A create notification may carry initial property values; they are applied through
            // the normal update path so the recipe and priority fields match what the server sent.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded only after any initial updates are applied.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        // Constructor for instantiating a client proxy representing a
        // server side. Used internally.
        internal RecipeElement(ProxyArch::Interfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Creates an empty proxy for an existing server-side element that has a known
            // association id; no data is loaded, yet IsLoaded is set so later code treats it as
            // ready.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.RecipeElement);
            this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        // Reads the Attributes on the Server and loads the
        // values into this proxy object.
        public override void  Reload()
        {

            // No transaction scope here, since Reload only reads.
            for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                    }
                    else
                    {
                        // Fetches fresh data using OID, ParentId and ServerObjectId, the same
                        // three keys every property call sends to the service.
                        Contracts.Data.Business.Objects.RecipeElement data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                // LoadData returns early for a resource object that is already loaded, so a reload
                // leaves such objects unchanged.
                LoadData(data);

                        // Indicate Service call succeeded.
                        SessionInstance.IsServiceAlive = true;

                        // Service call was completed successfully.
                        return;
                    }
                }
                catch (CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                }
                catch (Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("RecipeElement.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } //end for loop to retry on communication failure.
        }

        // Populates this object from the properties of the given
        // data.
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Accepts the general base data type used by shared loading code; any other data type
            // is ignored without error.
            Contracts.Data.Business.Objects.RecipeElement recipeElementData = data as Contracts.Data.Business.Objects.RecipeElement;
            if (recipeElementData != null)
            {
                LoadData(recipeElementData);
            }
        }
        
        // Populates this object from the properties of the given
        // data.
        internal void LoadData(Contracts.Data.Business.Objects.RecipeElement data)
        {
            // Holds LockObject for the whole load so other code that takes the same lock never
            // sees a half-updated state.
            lock(LockObject)
            {
                Common.Proxy.Logging.Logger.DoLog("Loading RecipeElement with OID: {0}", data.OID);
                // Resource objects are loaded once; later calls, including Reload and
                // notification-driven loads, return here.
                if (IsLoaded && IsResourceObject)
                {
                    // There's no point in loading a static resource object over and over
                    // again because these types of objects won't change during the session.
                    return;
                }
            
                // Cleared during the load and set again at the end, so an exception partway
                // through leaves the object marked not loaded.
                this.IsLoaded = false;
                
                // A negative OID is replaced by its entry in the session's MapOids when one
                // exists; for example data.OID -5 with MapOids[-5] = 1234 becomes 1234. A negative
                // OID with no entry stays as it is.
                if(data.OID<0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // The OID must be set before the cache calls below, which register this object
                // under OID.
                SetOid(data.OID);

                base.LoadData(data);
                // Registers the object under its OID in the session cache as a newly created
                // non-server object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldPriority = data.Priority;
                // Stores only the recipe OID; the Recipe proxy itself is resolved later on demand.
                _fieldRecipeId.SetOID(data.Recipe, SessionInstance);
                // Clears the cached proxy so it cannot point at a recipe that no longer matches
                // the coupler.
                _fieldRecipe=null;

                if (IsResourceObject)
                {
                    // Resource objects are also put in the static cache, which is what the early
                    // return above and OnDeserialization rely on.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.RecipeElement);
                // Runs the completion hook before IsLoaded becomes true again.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttr::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
        [ProxyArchAttr::Documentation("Link to associated Recipe object.")]
        [ProxyArchAttr::Model(true)]
        [ProxyArchAttr::PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
        public ProxyBiz::Recipe Recipe
        {
            // Resolves the Recipe proxy once from the coupler and caches it; returns null when the
            // coupler holds no loaded link. Errors from resolution are logged and rethrown.
            get
            {
                try
                {
                    if(_fieldRecipe==null)
                    {
                         if (_fieldRecipeId.IsLoaded)
                         {
                            _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Recipe>(SessionInstance, _fieldRecipeId);
                         }
                    }
                    return _fieldRecipe;
                }
                catch (Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBiz.Recipe Recipe: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        
            set
            {

                // No service call when the value equals the cached proxy, or when both the new
                // value and the current link are empty. If the proxy is not yet resolved but the
                // coupler holds the same recipe, the set still goes to the server.
                if((_fieldRecipe!=null && _fieldRecipe.Equals(value)) || (!_fieldRecipeId.IsLoaded && value == null))
                {
                    return;
        }

                // Rejects a recipe from another session before any server call is made.
                ValidateObjectSessionInstances(value);
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // A non-null value is sent as a reference by OID through
                                // set_RecipeRef; null goes through set_Recipe with an empty int?
                                // to clear the link.
                                if (value != null)
                                {
                                    // The server is updated first; the local coupler, rollback
                                    // entry and cache change only after that call returns without
                                    // throwing.
                                    GetChannel().set_RecipeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldRecipeId.SetOID(value.OID, SessionInstance);
                                    // Records the previous recipe proxy, which may be null, under
                                    // RecipeElement_RecipeRef so the Undo handler can swap it
                                    // back.
                                    RollbackManager.Set(_fieldRecipe, ProxyTypes.PropertyId.RecipeElement_RecipeRef, this);
                                    _fieldRecipe = value;
                                }
                                else
                                {
                                    GetChannel().set_Recipe(OID, ParentId, ServerObjectId, default(int?));
                                    // OID 0 stands for no link in the coupler, matching what Undo
                                    // writes when it restores a null recipe.
                                    _fieldRecipeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldRecipe, ProxyTypes.PropertyId.RecipeElement_RecipeRef, this);
                                    _fieldRecipe = null;
                                }
                                
                                // Indicate Service call succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;

                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBiz.Recipe Recipe: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end for loop to retry on communication failure.

                    ts.Commit();
                }
            }
        }
    
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArchAttr::Documentation("Specifies the importance of a particular Recipe in a Job so that the optimization process produces an algorithm especially efficient for the production of the Recipe's board (as opposed to other boards in the Job if the Job contains multiple Recipes.).  In general, you assign higher priorities to Recipes with the largest lotsizes (or quantities) of boards in the Job.  Default: 0.Note: The FabMaster optimizer does not use the Priority property.")]
        [ProxyArchAttr::Model(true)]
        [ProxyArchAttr::PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public int Priority
        {
            get
            {
                // Returns the local copy without a service call; it is kept current by LoadData,
                // the setter and update notifications.
                return _fieldPriority;
            }
        
            set
            {

                // Setting the current value again makes no service call and records no rollback
                // entry.
                if(_fieldPriority.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // The server is updated before the rollback entry and local field,
                                // so a failed call leaves both unchanged.
                                GetChannel().set_Priority(OID, ParentId, ServerObjectId, value);
                                // Stores the old priority so Undo can restore it; for example,
                                // changing 0 to 5 records 0.
                                RollbackManager.Set(_fieldPriority, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeElement_Priority, this);
                                _fieldPriority = value;
                                
                                // Indicate Service call succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;

                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("RecipeElement:int Priority: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end for loop to retry on communication failure.

                    ts.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        [ProxyArchAttr::Documentation("Assign the number (Quantity) of PCBs to produce")]
        [ProxyArchAttr::Model(false)]
        public int Quantity
        {
            get
            {

                // Not cached locally; each read is a service call. If the loop ends without a
                // successful call, the getter returns 0.
                int _retVal = default(int);

                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            _retVal = GetChannel().get_Quantity(OID, ParentId, ServerObjectId);
                            
                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement:int Quantity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.
                return _retVal;
            }
            set
            {

                // No equality check: every assignment sends a service call inside a transaction,
                // even when the value is unchanged, and nothing is recorded for rollback.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                GetChannel().set_Quantity(OID, ParentId, ServerObjectId, value);
                                
                                // Indicate Service call succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;

                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("RecipeElement:int Quantity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end for loop to retry on communication failure.

                    ts.Commit();
                }
            }
        }

        [System.ComponentModel.DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane)]
        [ProxyArchAttr::Documentation("Assign the type of the conveyor lane")]
        [ProxyArchAttr::Model(false)]
        public ProxyBizTypes::ConveyorLaneType ConveyorLane
        {
            get
            {

                // Undefined is what the getter returns if the loop ends without a successful call.
                ProxyBizTypes::ConveyorLaneType _retVal = ProxyBizTypes::ConveyorLaneType.Undefined;

                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // The service sends the lane as an int and it is cast to the enum, so
                            // a number with no named member still comes through as an enum value.
                            _retVal = (ProxyBizTypes::ConveyorLaneType)(GetChannel().get_ConveyorLane_Int(OID, ParentId, ServerObjectId));
                            
                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.
                return _retVal;
            }
            set
            {

                // Like Quantity, every assignment goes to the server with no local copy and no
                // rollback entry.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // The enum goes over the wire as its int value, which the server
                                // reads back through get_ConveyorLane_Int.
                                GetChannel().set_ConveyorLane_Int(OID, ParentId, ServerObjectId, (int)value);
                                
                                // Indicate Service call succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;

                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end for loop to retry on communication failure.

                    ts.Commit();
                }
            }
        }

        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttr::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
        [ProxyArchAttr::Documentation("Specify which Setup this recipe is for")]
        [ProxyArchAttr::Model(false)]
        public ProxyBiz::Setup Setup
        {
            get
            {

                // Setup is read from the server on every access and not cached; null is returned
                // when the server reports no setup or no call succeeds.
                ProxyBiz::Setup _retVal = default(ProxyBiz::Setup);

                for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Contracts::Data.Business.Objects.Setup _retSubObj = GetChannel().get_SetupNi(OID, ParentId, ServerObjectId);
                            // A null result from the service means no setup; otherwise the proxy
                            // is fetched from or added to the session through
                            // ObjectInstanceHelper.
                            if(_retSubObj!=default(Contracts::Data.Business.Objects.Setup))
                            {
                                _retVal = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Setup, ProxyBiz.Setup>(SessionInstance, _retSubObj);
                            }
                            
                            // Indicate Service call succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBiz.Setup Setup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end for loop to retry on communication failure.
                return _retVal;
            }
            set
            {

                // Reads the current setup from the server, a full retry-loop call, to decide
                // whether the assignment changes anything.
                ProxyBiz::Setup currentSubObj = Setup;

                // No change when the current and new setups are equal, or both null.
                if((currentSubObj!=null && currentSubObj.Equals(value)) || (currentSubObj == null && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // As with Recipe, a setup is sent by reference through its OID,
                                // while null clears the link through set_Setup with an empty int?.
                                if(value!=default(ProxyBiz::Setup))
                                {
                                    GetChannel().set_SetupRef(OID, ParentId, ServerObjectId, value.OID);
                                }
                                else
                                {
                                    GetChannel().set_Setup(OID, ParentId, ServerObjectId, default(int?));
                                }
                                
                                // Indicate Service call succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;

                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("RecipeElement:ProxyBiz.Setup Setup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end for loop to retry on communication failure.

                    ts.Commit();
                }
            }

        }

        
        protected override void OnUpdatedAssociation()
        {
            // Tells the service the association id in _aid after it changes; the first argument is
            // ServerObjectId, where the property calls pass OID.
            for(int iRetry=0; iRetry < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                    }
                    else
                    {
                        // The association id is sent as its int value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)this._aid);

                        // Indicate Service call succeeded.
                        SessionInstance.IsServiceAlive = true;

                        // Service call was completed successfully.
                        return;
                    }
                }
                catch (CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetry, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetry, socketExc, SessionInstance);
                }
                catch (Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("RecipeElement.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } //end for loop to retry on communication failure.
        }


        private Contracts.Service.Business.Objects.IRecipeElement GetChannel()
        {
            // Gets the session's typed channel for the IRecipeElement service contract; every
            // service call in this class goes through here, so the channel always follows this
            // object's current SessionInstance.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IRecipeElement>("IRecipeElement", this.SessionInstance);
        }

        object ProxyArch::Interfaces.IProxy.GetProxy()
        {
            // Exposes the raw service channel through the IProxy interface.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies each packet of an update notification in order; a later packet for the same
            // property is applied after an earlier one.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // The packet's version goes into the SetVersionAndUpdate calls along with the new
                // value.
                int nNewVersion = updatePacket.Version;
                switch((ProxyTypes.PropertyId)updatePacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.RecipeElement_RecipeRef:
                    {
                        // Recipe link updates carry the new OID as the value; both the coupler and
                        // the cached proxy reference are passed so they are updated together.
                        this.SetVersionAndUpdateReference<Recipe>(ProxyTypes.PropertyId.RecipeElement_RecipeRef, nNewVersion, ref _fieldRecipe, _fieldRecipeId, (int)(updatePacket.NewValue));
                        break;
                    }
                    case ProxyTypes.PropertyId.RecipeElement_Priority:
                    {
                        // Priority updates write straight into _fieldPriority, the field the
                        // getter reads.
                        this.SetVersionAndUpdate<int>(ProxyTypes.PropertyId.RecipeElement_Priority, nNewVersion, ref _fieldPriority, (int)(updatePacket.NewValue));
                        break;
                    }
                    default:
                    {
                        // Properties not handled above, such as Quantity or ConveyorLane, which
                        // have no local field, go to the custom hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                    }
                } // End Switch
            }
        }
        public override ProxyArch::Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch::Interfaces.IObject _retVal=null;
            // The public search and traversal methods below all follow one pattern: optional debug
            // log, call to the matching Internal method, log and rethrow on error, and a result
            // log in finally.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                _retVal = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs even when an exception is rethrown; in that case _retVal
                // is still null, so a "did not find" line is written.
                if (_retVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{2}].FindObject({0}) found object type: {1}", nOid, _retVal.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return _retVal;
        }

        public override ProxyArch::Interfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArch::Interfaces.IObject _retVal=null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                _retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (_retVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, _retVal.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return _retVal;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch::BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so the finally log, which reads dictServerObjects.Count,
            // never runs against a null dictionary.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<ProxyArch::Interfaces.IObject> childObjects)
        {
            // Rejects a null list before delegating, since the internal method adds to it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override ProxyArch::Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch::Interfaces.IObject _retVal = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                _retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (_retVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, _retVal.GetType().Name, OID);

                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return _retVal;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool _retVal=false;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                _retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, _retVal, OID);
            }
            return _retVal;
        }


        void ProxyArch::Interfaces.IUndo.Undo(ProxyArch::Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used; RecipeElement records one property
            // per rollback entry.
            ProxyArch::Rollback.UndoProperty uprop = operation[0];
            ProxyTypes.PropertyId id = uprop.Id;
            object value = uprop.Value;
            // Each case swaps the current value with the stored one and writes the previous
            // current value back into uprop.Value, so applying the same operation again reverses
            // the undo.
            switch (id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeElement_RecipeRef:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldRecipe +"] Orig Value = [" + value + "].", "Undo");
                        object tmp = _fieldRecipe;
                        // Restores the proxy and then realigns the coupler; a null restored recipe
                        // sets OID 0, the same as clearing the link through the setter.
                        _fieldRecipe = (ProxyBiz::Recipe)value;
                        if (_fieldRecipe != null)
                        {
                            _fieldRecipeId.SetOID(_fieldRecipe.OID, SessionInstance);
                        }
                        else
                        {
                            _fieldRecipeId.SetOID(0, SessionInstance);
                        }
                        value = tmp;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeElement_Priority:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPriority +"] Orig Value = [" + value + "].", "Undo");
                        object tmp = _fieldPriority;
                        // The stored value is boxed as an int by the Priority setter's rollback
                        // entry, so the cast matches it.
                        _fieldPriority = (int)value;
                        value = tmp;
                        break;
                    }
                default:
                    {
                        // Other property ids go to the custom hook, which returns the value to
                        // store back into the operation.
                        value = OnCustomUndo(id, value);
                        break;
                    }
            }
            uprop.Value = value;
        }
        public override ProxyArch::Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                ProxyArch::Interfaces.IObject _retVal=null;
                // Check this object's id.
                if (OID == nOid)
                {
                    return this;
                }

                // Call the derived class.
                _retVal = OnInternalFindObject(nOid);
                return _retVal;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override ProxyArch::Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                ProxyArch::Interfaces.IObject _retVal=null;

                // Check this object's id.
                if (OID == nOid)
                {
                    return this;
                }

                // The deep search resolves the recipe from the coupler if needed, so calling it
                // can create the recipe proxy as a side effect.
                if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
                {
                    _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Recipe>(SessionInstance, _fieldRecipeId);
                }

                if (_fieldRecipe != null)
                { 
                    // The recipe's own deep search runs first; the recipe's OID is compared only
                    // if nothing below the recipe matched.
                    _retVal = ((ProxyArch::Interfaces.InternalIObject)_fieldRecipe).InternalFindObjectDeep(nOid);
                    if (_retVal != null)
                    {
                        return _retVal;
                    }
                    else if (_fieldRecipe.OID == nOid)
                    {
                        return _fieldRecipe;
                    }
                }

                // Call the derived class.
                _retVal = OnInternalFindObjectDeep(nOid);
                return _retVal;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override ProxyArch::Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ProxyArch::Interfaces.IObject _retVal=null;

                // Matches by comparing the server object id with the recipe OID held in the
                // coupler, so the recipe proxy is only created when the id actually matches.
                if (_fieldRecipeId.IsLoaded)
				{
                    if (_fieldRecipeId.OID == nServerObjectId)
					{
						if(_fieldRecipe == null)
						{
							_fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Recipe>(SessionInstance, _fieldRecipeId);
						}
						// _fieldRecipe is expected to be non-null after resolution here, since its
						// ObjectType is read for the log line.
						Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.",nServerObjectId, _fieldRecipe.ObjectType);
						return _fieldRecipe;
					}
				}
                
                // Call the derived class.
                _retVal = OnInternalFindServerObject(nServerObjectId);
                return _retVal;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch::BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Child objects are recorded one level deeper than the caller; for example, a call
                // with level 0 adds the recipe at level 1 and passes 1 on to the recipe's own
                // traversal.
                nHierarchyLevel++;
                // When only loaded objects are wanted, an unresolved recipe is skipped instead of
                // being created from the coupler.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
                    {
                        _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz::Recipe>(SessionInstance, _fieldRecipeId);
                    }
                }
                if (_fieldRecipe != null && _fieldRecipe.IsServerObject)
                { 
                    // An object already in the dictionary keeps its first recorded level; the
                    // recursive call below still runs for it.
                    if (!dictServerObjects.ContainsKey(_fieldRecipe))
                    {
                        dictServerObjects.Add(_fieldRecipe, nHierarchyLevel);
                    }

                    ((ProxyArch::Interfaces.InternalIObject)_fieldRecipe).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Call the derived class.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ProxyArch::Interfaces.IObject> childObjects)
        {
            try
            {
                // A sub-object adds itself; there are no nested sub-objects here beyond what the
                // hook adds.
                childObjects.Add(this);

                // Call the derived class.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Check this object's id.
                if (OID == nOid)
                {
                    return true;
                }

                // Unlike the deep search, this check does not resolve the coupler, so an
                // unresolved recipe link is not searched.
                if (_fieldRecipe != null)
                { 
                    if (((ProxyArch::Interfaces.InternalIObject)_fieldRecipe).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldRecipe.OID == nOid)
                    {
                        return true;
                    }
                }

                // Call the derived class.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeElement.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
   
    }
}
