/*
 * Client-side proxy for one process attribute object held by a remote service: constructors and
 * properties either load server data into local state or forward each call through a channel
 * obtained for the object's session. Every remote call runs inside the same retry loop, which
 * calls only while the session is alive or initializing and passes communication and socket
 * failures to ReliableChannelHelper together with the retry counter; any other exception is logged
 * and rethrown. LoadData is where server data becomes local state: it maps temporary OIDs, fills
 * the attribute type field and registers the object in the session caches. AttributeType is the
 * only value kept locally and recorded for rollback, and update notifications and undo operations
 * write that same field, while Tag and UseForLineBinding go to the server on every read and write.
 * The find and child-collection methods check this object itself and then delegate to the On...
 * hooks.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Definitions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Definitions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using DataContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using DataContractDefs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Definitions;
using DataContractNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using DataContractSvc = Cyretix.As.Oib.SiplacePro.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <devdoc>
    /// <p>OIB Root Object: This is a subclass of the abstract root.</p>
    /// <p>This class specifies the proxy that can talk to the corresponding 
    /// web service on the proxy side.</p>
    /// </devdoc>
    /// 
    [Serializable]
    public sealed class ProcessAttribute : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region Default Values

        /// <summary>
        /// Locally cached attribute type, the only property value this proxy keeps. It starts as
        /// Process, matching the DefaultValue on AttributeType, and keeps that value when an
        /// internal constructor marks the object loaded without contract data or when no update
        /// packet for the type arrives.
        /// </summary>
        private ProcessAttributeType _fieldAttributeType = ProcessAttributeType.Process;

        #endregion

        #region CTORS

        #region public

        /// <devdoc>
        /// Constructor with differemt number of parameters.
        /// <param name="objAttributeType">Property objAttributeType</param>
        /// </devdoc>
        /// 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessAttribute( ProcessAttributeType? objAttributeType )
        {
            // Uses the session already held by the base class, asks the server to create a new
            // attribute, optionally seeded with a type, and loads the returned contract into this
            // proxy.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute((DataContractBizTypes.ProcessAttributeType)(int)objAttributeType)" );
            }

            // This constructor is Obsolete
            using( var transactionScope = new TransactionScope( SessionInstance ) )
            {
                // Create new service object
                int retries = 0;
                // The counter changes only through the ReliableChannelHelper calls, which take it
                // by reference, so the loop ends by break after a successful call or once a helper
                // has raised the counter to the limit. The int and the uint are both widened to
                // long before comparing, and a limit of 0 skips the body entirely, leaving nothing
                // loaded before Commit runs.
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        // Calls are made while the service is marked alive, or while the session
                        // is still initializing and may not yet have that flag set.
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            var data = new DataContractBizObjects.ProcessAttribute();
                            // With a null type the contract keeps its own default for
                            // AttributeType_Int, and the server receives it unchanged.
                            if( objAttributeType != null )
                                data.AttributeType_Int = (int)objAttributeType;

                            // The server's create result, not the local request object, is what
                            // gets loaded, so the OID and all field values come from the server.
                            LoadData( GetChannel().CreateWithInitialData( data ) );

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            // Reaching this point means the remote call succeeded, so the loop
                            // stops and the service is marked alive for later calls.
                            break;
                        }
                        else
                        {
                            // When the session is not marked alive, no call is attempted; the
                            // helper receives the counter by reference, and any change it makes
                            // counts toward the limit.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        // Communication failures are not rethrown here; the helper gets the
                        // exception, the counter and the session, and the loop goes on to the next
                        // attempt unless the counter has reached the limit.
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        // Anything other than a communication or socket failure is treated as
                        // final: it is logged at error level and rethrown, which also leaves the
                        // transaction scope without reaching Commit.
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(ProxyBizTypes.ProcessAttributeType? objAttributeType): Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // Reached only when the loop ended without an escaping exception, either after
                // success or after the retry limit ran out.
                transactionScope.Commit();
            }
        }

        /// <devdoc>
        /// Constructor with differemt number of parameters.
        /// <param name="objAttributeType">Property objAttributeType</param>
        /// <param name="session">Session that defines Connections to Services.</param>
        /// </devdoc>
        /// 
        public ProcessAttribute( ProcessAttributeType? objAttributeType, Session session )
            : base( session )
        {
            // Same creation sequence as the obsolete overload, but the session passed to the base
            // constructor becomes SessionInstance, so the channel, caches and retry settings all
            // come from that session.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute((DataContractBizTypes.ProcessAttributeType)(int)objAttributeType)" );
            }

            using( var transactionScope = new TransactionScope( SessionInstance ) )
            {
                // Create new service object
                int retries = 0;
                // Retry limit and alive flags are read from the session given to this constructor.
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            var data = new DataContractBizObjects.ProcessAttribute();
                            // The type travels as its integer value in AttributeType_Int, which is
                            // also the field LoadData reads back.
                            if( objAttributeType != null )
                                data.AttributeType_Int = (int)objAttributeType;

                            // LoadData runs under the session's lock object and may return early
                            // for resource objects already marked loaded.
                            LoadData( GetChannel().CreateWithInitialData( data ) );

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(ProxyBizTypes.ProcessAttributeType? objAttributeType, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // Commit is skipped if an exception escaped the loop, because control then leaves
                // the using block directly.
                transactionScope.Commit();
            }
        }

        /// <devdoc>
        /// Constructor with differemt number of parameters.
        /// <param name="objAttributeType">Property objAttributeType</param>
        /// <param name="strTag">Property strTag</param>
        /// </devdoc>
        /// 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessAttribute( ProcessAttributeType? objAttributeType, string strTag )
        {
            // Like the single-argument obsolete constructor, but it also writes a tag after the
            // object exists on the server, using the session held by the base class.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute((DataContractBizTypes.ProcessAttributeType)(int)objAttributeType,strTag)" );
            }

            // This constructor is Obsolete
            using( var transactionScope = new TransactionScope( SessionInstance ) )
            {
                // Create new service object
                int retries = 0;
                // Retry loop identical to the other constructors; the Tag write inside it has its
                // own loop and transaction scope.
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            var data = new DataContractBizObjects.ProcessAttribute();
                            // Here the type is assigned through the contract's enum-typed
                            // AttributeType property instead of AttributeType_Int.
                            if( objAttributeType != null )
                                data.AttributeType = (DataContractBizTypes.ProcessAttributeType)objAttributeType;

                            // The object must be loaded first, because the Tag setter addresses
                            // the server object by OID, ParentId and ServerObjectId.
                            LoadData( GetChannel().CreateWithInitialData( data ) );
                            // The Tag setter makes its own remote call inside a nested
                            // TransactionScope; an exception it rethrows reaches the generic catch
                            // below and is logged and rethrown again.
                            Tag = strTag;

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            // Marked alive only after both the create call and the tag write have
                            // returned.
                            break;
                        }
                        else
                        {
                            // Same alive-check path as the other retry loops; the counter is
                            // shared by the create call and the tag write of this attempt.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(ProxyBizTypes.ProcessAttributeType? objAttributeType,string strTag): Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // Commits the outer scope that encloses both the creation and the nested tag
                // write.
                transactionScope.Commit();
            }
        }

        /// <devdoc>
        /// Constructor with differemt number of parameters.
        /// <param name="objAttributeType">Property objAttributeType</param>
        /// <param name="strTag">Property strTag</param>
        /// <param name="session">Session that defines Connections to Services.</param>
        /// </devdoc>
        /// 
        [Obsolete("The Tag property has been removed from the constructor. Please use ProcessAttribute() without the Tag and then call the Tag property as needed.")]
        public ProcessAttribute( ProcessAttributeType? objAttributeType, string strTag, Session session )
            : base( session )
        {
            // Creates the object on the given session, seeds the optional type, then writes the
            // tag through the Tag setter.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute((DataContractBizTypes.ProcessAttributeType)(int)objAttributeType,strTag)" );
            }

            using( var transactionScope = new TransactionScope( SessionInstance ) )
            {
                // Create new service object
                int retries = 0;
                // Limit and flags come from the session passed to the base constructor.
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            var data = new DataContractBizObjects.ProcessAttribute();
                            if( objAttributeType != null )
                                data.AttributeType = (DataContractBizTypes.ProcessAttributeType)objAttributeType;

                            // Loading before the tag write gives the proxy the server OID the
                            // setter needs.
                            LoadData( GetChannel().CreateWithInitialData( data ) );
                            // A second remote call; its failure handling runs inside the Tag
                            // setter's own loop before anything returns here.
                            Tag = strTag;

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(ProxyBizTypes.ProcessAttributeType? objAttributeType,string strTag, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // Commit closes the outer scope only after the loop ended without an exception.
                transactionScope.Commit();
            }
        }
        #endregion

        // Deserializing callback, called from .NET framework
        void IDeserializationCallback.OnDeserialization( Object sender )
        {
            // The session reference is not restored from the serialized data, so it is taken from
            // the session the deserialization is running under before any cache is touched.
            SetSessionInstance( Session.InitializingSessionForDeserialization );

            // Add to session object cache if necessary
            if( _session != null && IsResourceObject )
                _session.ObjectCache.AddStaticNonServer( OID, this );

            // Must call the base class version to walk the object tree
            SetParentsAfterDeserialization();
        }



        #region internal

        /// <devdoc>
        /// Public constructor without parameters.
        /// </devdoc>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessAttribute()
        {
            // Unlike the creating constructors that take a type, this one opens no
            // TransactionScope and asks the server to create an object with no initial data.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute()" );
            }

            // Create new service object
            int retries = 0;
            // Retry loop without a surrounding transaction; success loads the server result and
            // breaks.
            while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                    {
                        // Create() sends no seed data, so the type and other values loaded here
                        // are whatever the server returns for a new object.
                        LoadData( GetChannel().Create() );

                        // Update flags
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                    }
                }
                catch( System.ServiceModel.CommunicationException cc )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                }
                catch( System.Net.Sockets.SocketException se )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                }
                catch( Exception ex )
                {
                    // Non-communication failures are logged and rethrown, so the constructor
                    // throws.
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                    throw;
                }
            }
        }

        /// <devdoc>
        /// Public constructor taking the session.
        /// <param name="session">Session that defines Connections to Services.</param>
        /// </devdoc>
        public ProcessAttribute( Session session )
            : base( session )
        {
            // Creates a server object with no initial data on the given session; like the
            // parameterless overload it uses no TransactionScope.
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute()" );
            }

            // Create new service object
            int retries = 0;
            while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                    {
                        // The loaded result gives this proxy its OID and attribute type from the
                        // server.
                        LoadData( GetChannel().Create() );

                        // Update flags
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                    }
                }
                catch( System.ServiceModel.CommunicationException cc )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                }
                catch( System.Net.Sockets.SocketException se )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                }
                catch( Exception ex )
                {
                    // Logged under this overload's name and rethrown to the caller.
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex );
                    throw;
                }
            }
        }

        /// <devdoc>
        /// Internal constructor used by derived classes, not to be called by any other class.
        /// <p>  internal ProcessAttribute(data, parent, session)</p>
        /// </devdoc>
        internal ProcessAttribute( DataContractBizObjects.ProcessAttribute data
            , ProxyArch.Interfaces.IObject parent, Session session )
            : base( session )
        {
            // Wraps contract data already received for a parent: the parent is set first, then the
            // data is loaded, and finally the object is registered in the parent's sub-object
            // cache, so registration sees the loaded OID.
            SetParent( parent, true, true );
            LoadData( data );
            AddToServerObjectSubObjectCache( parent );
        }

        /// <devdoc>
        /// Internal constructor used by derived classes, not to be called by any other class.
        /// <p>  internal ProcessAttribute(data, parent, proptypeid, propertyname, session)</p>
        /// </devdoc>
        internal ProcessAttribute( DataContractBizObjects.ProcessAttribute data
            , ProxyArch.Interfaces.IObject parent, AssociationId aid, Session session )
            : base( session )
        {
            // Same sequence as the overload above, except SetParent receives false as its second
            // argument and the association id is kept.
            SetParent( parent, false, true );
            LoadData( data );
            // The association id is stored after loading and is sent to the server later by
            // OnUpdatedAssociation.
            _aid = aid;
            AddToServerObjectSubObjectCache( parent );
        }



        /// <devdoc>
        /// Internal constructor used by derived classes, used to create children on create notification.
        /// </devdoc>
        internal ProcessAttribute( ProxyArch.Interfaces.IObject parent, DataContractNotifications.NotificationCreateSubObject notificationCreate, Session session )
            : base( session, notificationCreate )
        {
            // Builds a proxy from a create notification; the base constructor receives the
            // notification and no contract data is loaded here.
            SetParent( parent, false, true );
            // The object type is set explicitly, since LoadData, which otherwise sets it, is not
            // called on this path.
            UpdateObjectType( ObjectType.ProcessAttribute );

            // When the notification carries no update packets, the attribute type stays at its
            // field default of Process.
            if( notificationCreate.NotificationUpdate != null )
                ProcessUpdateNotification( notificationCreate.NotificationUpdate );

            // Set only after any update packets were applied, so the object is not marked loaded
            // while still receiving initial values.
            IsLoaded = true;

            // Registered in the parent's sub-object cache as the last step, once parent, type and
            // values are set.
            AddToServerObjectSubObjectCache( parent );
        }

        /// <devdoc>
        /// Internal constructor used by derived classes, not to be called by any other class.
        /// </devdoc>
        internal ProcessAttribute( ProxyArch.Interfaces.IObject parent
            , AssociationId aid, Session session )
            : base( session )
        {
            // Builds an empty proxy under a parent for a given association: no server call and no
            // data, yet it is marked loaded, so the attribute type is the default Process until a
            // notification or undo changes it.
            SetParent( parent, false, true );
            UpdateObjectType( ObjectType.ProcessAttribute );
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache( parent );
        }
        #endregion

        /// <devdoc>
        /// This method loads your properties from the DataContract class to this class
        /// </devdoc>
        internal override void LoadDataFromBase( DataContractBase.ObjectBase data )
        {
            // Entry point used through the base type; data of any other contract type is ignored
            // without error, and this object stays as it was.
            var objLoadDataSession = data as DataContractBizObjects.ProcessAttribute;
            if( objLoadDataSession != null )
                LoadData( objLoadDataSession );
        }

        /// <devdoc>
        /// This method loads your properties from the DataContract class to this class
        /// </devdoc>
        internal void LoadData( DataContractBizObjects.ProcessAttribute data )
        {
            // The whole load runs under the object's lock. An already loaded resource object
            // returns at once, so repeated loads, including the one in Reload, do not overwrite
            // it.
            lock( LockObject )
            {
                // If we already loaded, we don't need loading again
                if( IsLoaded && IsResourceObject )
                    return;

                // Logged on every load that passes the early return, whatever the debug setting.
                Common.Proxy.Logging.Logger.DoLog( "Loading ProcessAttribute with OID: {0}", data.OID );

                // Cleared during loading, so an exception part way through leaves IsLoaded false.
                IsLoaded = false;

                // Check dictionary for old temp oids
                if( data.OID < 0 )
                {
                    // Negative OIDs are temporary; if the session has recorded a replacement, it
                    // is used. For example, data.OID of -5 with MapOids mapping -5 to 1234 becomes
                    // 1234 before SetOid; a negative OID with no entry is kept as it is.
                    if( SessionInstance.MapOids.ContainsKey( data.OID ) )
                        data.OID = SessionInstance.MapOids[data.OID];
                }

		        // The OID is set before the base load and before any cache registration, since
		        // both use OID.
		        SetOid( data.OID );
              
                base.LoadData( data );// Starting point, first load the base class, so it doesn't overwrite properties

                // If object was newly created, add to dictionary for keeping track of newly created objects per session.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID, this );


                // The enum is read from the integer field, so all constructors end with the value
                // the server returned rather than the one they sent.
                _fieldAttributeType = (ProxyBizTypes.ProcessAttributeType)data.AttributeType_Int;

                // Resource objects also go into the static non-server cache, and that registration
                // is also what the early return at the top relies on.
                if( IsResourceObject )
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( OID, this );
                }

                // Tags the object as ProcessAttribute in the base class, as the notification-based
                // constructors also do.
                UpdateObjectType( ObjectType.ProcessAttribute );

                // The completion hook runs before IsLoaded turns true, so it sees the object still
                // in its loading state.
                OnLoadDataComplete( data );

                // Only reached when every step above succeeded.
                IsLoaded = true;
            }
        }

        #endregion

        #region IObject overrides
        /// <summary>
        /// Fetches the current server state for this object and loads it through LoadData; for an
        /// already loaded resource object, LoadData returns early and the fetched data is not
        /// applied.
        /// </summary>
        public override void Reload()
        {
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute.Reload()" );
            }

            int retries = 0;

            while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                    {
                        // The object is addressed by its OID together with ParentId and
                        // ServerObjectId, the same key used by every per-property call in this
                        // class.
                        DataContractBizObjects.ProcessAttribute data = GetChannel().Reload( OID, ParentId, ServerObjectId );
                        LoadData( data );

                        // Update flags
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                    }
                }
                catch( System.ServiceModel.CommunicationException cc )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                }
                catch( System.Net.Sockets.SocketException se )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                }
                catch( Exception ex )
                {
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.Reload(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                    throw;
                }
            }
        }
        #endregion


        #region Public Properties

        #region public
        /// <devdoc>
        /// <p>AttributeType (read-write,save,create) Property</p>
        /// </devdoc>
        /// 
        [Documentation( "Classification of the attribute" ),
        Model( true ),
        DefaultValue( ProcessAttributeType.Process )]
        public ProxyBizTypes.ProcessAttributeType AttributeType
        {
            // Returns the cached value without a server call; it changes through LoadData, this
            // setter, update notifications and undo.
            get
            {
                return _fieldAttributeType;
            }

            set
            {
                // Assigning the current value returns before opening a transaction, so no remote
                // call and no rollback record are made.
                if( _fieldAttributeType.Equals( value ) )
                    return; // Don't set with same value!

                // The transaction scope wraps the remote write and the rollback record; Commit
                // below is skipped if an exception escapes.
                using( var transactionScope = new TransactionScope( SessionInstance ) )
                {
                    int retries = 0;
                    while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                            {
                                // The server is written first, so if the call throws, neither the
                                // rollback record nor the local field changes.
                                GetChannel().set_AttributeType_Int( OID, ParentId, ServerObjectId, (int)value );

                                // The old value is recorded for rollback before the field is
                                // overwritten; IUndo.Undo later receives it under the same
                                // PropertyId.
                                RollbackManager.Set( _fieldAttributeType, PropertyId.ProcessAttribute_AttributeType, this );
                                // Only after a successful remote write does the cached field take
                                // the new value.
                                _fieldAttributeType = value; // Local value

                                // Update flags
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                            }
                        }
                        catch( System.ServiceModel.CommunicationException cc )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                        }
                        catch( System.Net.Sockets.SocketException se )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                        }
                        catch( Exception ex )
                        {
                            Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute:ProxyBizTypes.ProcessAttributeType AttributeType: Got exception!", Logging.Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }

                    // Reached after the loop ends, including when the retry limit ran out without
                    // a successful write.
                    transactionScope.Commit(); // if everything OK
                }
            }
        }

        /// <devdoc>
        /// <p>Tag (read-write,save,create) Property</p>
        /// </devdoc>
        /// 
        [Documentation( "Specifies the tag value" ),
        Model( false ),
        PropertyStereoType( PropertyType.Primitive ),
        DefaultValue( "" ),
        RangeValue( 50 )]
        public string Tag
        {
            // There is no local copy of the tag; every read is a remote call through the retry
            // loop.
            get
            {
                // Remains null if the loop ends without a successful call, for example when the
                // retry limit is reached.
                string tag = null; // local value

                int retries = 0;
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            // A non-null result here replaces the null start value.
                            tag = GetChannel().get_Tag( OID, ParentId, ServerObjectId );

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute:string Tag: Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // return local value
                return tag;
            }

            // Every assignment goes to the server, even one equal to the current value, and
            // nothing is recorded for rollback or cached locally.
            set
            {
                using( var transactionScope = new TransactionScope( SessionInstance ) )
                {
                    int retries = 0;
                    while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                            {
                                // The value is passed on as given; this setter does no length or
                                // null check of its own.
                                GetChannel().set_Tag( OID, ParentId, ServerObjectId, value );

                                // Update flags
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                            }
                        }
                        catch( System.ServiceModel.CommunicationException cc )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                        }
                        catch( System.Net.Sockets.SocketException se )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                        }
                        catch( Exception ex )
                        {
                            Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute:string Tag: Got exception!", Logging.Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }

                    // Commits after the loop, whether the write succeeded or the limit was
                    // reached.
                    transactionScope.Commit(); // if everything OK
                }
            }
        }

        /// <devdoc>
        /// <p>UseForLineBinding (read-write,save,create) Property</p>
        /// </devdoc>
        /// 
        [Model( false )]
        public bool UseForLineBinding
        {
            // Read from the server on each access; nothing is cached on the proxy.
            get
            {
                // Returned as false when no call succeeds before the retry limit.
                bool useForLinePlacement = false; // local value

                int retries = 0;
                while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                        {
                            // The remote result overwrites the false start value only on success.
                            useForLinePlacement = GetChannel().get_UseForLineBinding( OID, ParentId, ServerObjectId );

                            // Update flags
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                        }
                    }
                    catch( System.ServiceModel.CommunicationException cc )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                    }
                    catch( System.Net.Sockets.SocketException se )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                    }
                    catch( Exception ex )
                    {
                        Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute:bool UseForLineBinding: Got exception!", Logging.Logger.LogLevel.Error, ex );
                        throw;
                    }
                }

                // return local value
                return useForLinePlacement;
            }

            // Writes straight to the server on each assignment, without an equality check or
            // rollback record.
            set
            {
                using( var transactionScope = new TransactionScope( SessionInstance ) )
                {
                    int retries = 0;
                    while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                            {
                                // Same addressing triple as the other property calls.
                                GetChannel().set_UseForLineBinding( OID, ParentId, ServerObjectId, value );

                                // Update flags
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                            }
                        }
                        catch( System.ServiceModel.CommunicationException cc )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                        }
                        catch( System.Net.Sockets.SocketException se )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                        }
                        catch( Exception ex )
                        {
                            Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute:bool UseForLineBinding: Got exception!", Logging.Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }

                    // The scope is committed once the loop has ended without an exception.
                    transactionScope.Commit(); // if everything OK
                }
            }
        }
        #endregion


        #region public overrides / virtual
        /// <summary>
        /// Tells the server about the current association id stored in _aid, using the shared retry
        /// loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute.OnUpdatedAssociation()" );
            }

            int retries = 0;
            while( retries < (uint)SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing )
                    {
                        // The enum is sent as its integer value; the first argument here is
                        // ServerObjectId.
                        GetChannel().AssociationChanged_Int( ServerObjectId, ParentId, ServerObjectId, (int)_aid );

                        // Update flags
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retries );
                    }
                }
                catch( System.ServiceModel.CommunicationException cc )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, cc, SessionInstance );
                }
                catch( System.Net.Sockets.SocketException se )
                {
                    ReliableChannelHelper.HandleCommunicationError( ref retries, se, SessionInstance );
                }
                catch( Exception ex )
                {
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.OnUpdatedAssociation(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                    throw;
                }
            }
        }

        #endregion

        #endregion

        #region Members
        /// <summary>
        /// Gets the service channel for this object's session, keyed by the "IProcessAttribute"
        /// name, so objects on different sessions talk to their own service.
        /// </summary>
        private DataContractSvc.Business.Objects.IProcessAttribute GetChannel()
        {
            return (DataContractSvc.Business.Objects.IProcessAttribute)ProxyArch.Objects.SessionManager.GetChannel<DataContractSvc.Business.Objects.IProcessAttribute>( "IProcessAttribute", SessionInstance );
        }

        /// <summary>
        /// Exposes the same session channel through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel(); // make sure the returned object is IProcessAttribute!
        }
        #endregion

        #region Notification handling

        /// <devdoc>
        /// <p>Notification event handler, '''not''' to be called by user-defined methods.</p>
        /// <p>Used for processing create child notifications of this class.</p>
        /// </devdoc>
        /// 
        internal override void ProcessCreateNotification( DataContractNotifications.NotificationCreateSubObject notificationCreate )
        {
            // The association id is read from the notification, but only the custom hook receives
            // the notification and acts on it.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification( notificationCreate );
        }

        /// <devdoc>
        /// <p>Notification event handler, '''not''' to be called by user-defined methods.</p>
        /// <p>Used for processing delete child notifications of this class.</p>
        /// </devdoc>
        /// 
        internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
        {
            // The result comes entirely from the custom hook.
            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
        }


        /// <devdoc>
        /// <p>Notification event handler, '''not''' to be called by user-defined methods.</p>
        /// <p>Used for processing update notifications of this class (RemoteClients only).</p>
        /// </devdoc>
        /// 
        /// 
        internal override void ProcessUpdateNotification( DataContractNotifications.NotificationUpdate notificationUpdate )
        {
            // Each packet updates one property; several packets in one notification are applied in
            // order.
            foreach( DataContractNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
            {
                int version = packet.Version;

                // The integer property id is mapped back to the enum to choose the handler.
                PropertyId id = (PropertyId)packet.PropertyId_Int;

                switch( id )
                {
                    case PropertyId.ProcessAttribute_AttributeType:
                        // The packet's version is passed along with the new value, and
                        // SetVersionAndUpdate writes the cached type field by reference.
                        this.SetVersionAndUpdate( PropertyId.ProcessAttribute_AttributeType
                            , version, ref _fieldAttributeType
                            , (ProcessAttributeType)packet.NewValue );
                        break;

                    default:
                        // Any property this class does not cache, which includes Tag and
                        // UseForLineBinding, goes to the custom hook.
                        OnCustomProcessUpdateNotification( packet );
                        break;
                }
            }
        }

        #endregion Notification handling

        #region Find methods

        /// <devdoc>
        /// Public FindObject used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject FindObject( int nOid )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject FindObject( int nOid )
        {
            // Public wrapper that logs and delegates to InternalFindObject, which checks this
            // object's own OID first.
            ProxyArch.Interfaces.IObject foundObject = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute[{1}]:FindObject({0})", nOid, OID );
            }
            try
            {
                foundObject = InternalFindObject( nOid );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is rethrown; foundObject is then
                // still null, so the not-found message is logged as well.
                if( foundObject != null )
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID );
                else
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{1}].FindObject({0}) did not find Object", nOid, OID );
            }
            return foundObject;
        }

        /// <devdoc>
        /// Public FindObjectDeep used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject FindObjectDeep( int nOid )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject FindObjectDeep( int nOid )
        {
            // Public wrapper for the deep search; logging and exception handling match FindObject.
            ProxyArch.Interfaces.IObject foundObject = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute[{1}]:FindObjectDeep({0})", nOid, OID );
            }
            try
            {
                // InternalFindObjectDeep returns this object on an OID match and otherwise defers
                // to the deep-search hook.
                foundObject = InternalFindObjectDeep( nOid );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if( foundObject != null )
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID );
                else
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{1}].FindObjectDeep({0}) did not find Object", nOid, OID );
            }
            return foundObject;
        }

        /// <devdoc>
        /// Public GetChildServerObjects used by generated classes.
        /// <p>  public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary( Of  ServerObjectBase , int) dictServerObjects )</p>
        /// </devdoc>
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            // The null check comes before any logging, since the finally block below reads the
            // dictionary's Count.
            if( dictServerObjects == null )
                throw new ArgumentNullException( "dictServerObjects" );

            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID );
            }
            try
            {
                // The level passed here is raised by one inside InternalGetChildServerObjects
                // before the hook sees it.
                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                // Logged even after an exception, with the count of whatever entries are in the
                // dictionary at that point, including entries from earlier calls.
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."
                    , bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count );
            }
        }

        /// <devdoc>
        /// Public GetChildSubObjects used by generated classes.
        /// <p>  public override void GetChildSubObjects( List (Of IObject) childObjects )</p>
        /// </devdoc>
        public override void GetChildSubObjects( List<ProxyArch.Interfaces.IObject> childObjects )
        {
            // Rejects a null list before InternalGetChildSubObjects adds to it.
            if( childObjects == null )
                throw new ArgumentNullException( "childObjects" );

            try
            {
                // The list receives this object first, then whatever the hook adds.
                InternalGetChildSubObjects( childObjects );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Public FindServerObject used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject FindServerObject( int nServerObjectId )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject FindServerObject( int nServerObjectId )
        {
            // Public wrapper; unlike FindObject, the internal search it calls never matches this
            // object itself.
            ProxyArch.Interfaces.IObject foundObject = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute[{1}]:FindServerObject({0})", nServerObjectId, OID );
            }
            try
            {
                foundObject = InternalFindServerObject( nServerObjectId );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if( foundObject != null )
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID );
                else
                    Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID );
            }
            return foundObject;
        }

        /// <devdoc>
        /// Public IsReferencedInHierarchy used by generated classes.
        /// <p>  public override bool IsReferencedInHierarchy( int nOid )</p>
        /// </devdoc>
        public override bool IsReferencedInHierarchy( int nOid )
        {
            // Public wrapper that logs the boolean result in the finally block, false when an
            // exception escaped.
            bool boolFound = false;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting ProcessAttribute[{1}]:IsReferencedInHierarchy({0})", nOid, OID );
            }
            try
            {
                boolFound = InternalIsReferencedInHierarchy( nOid );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, boolFound, OID );
            }
            return boolFound;
        }

        #endregion FindObject methods

        #region Undo

        /// <devdoc>
        /// <p>Rollback manager to perform and undo operation.</p>
        /// </devdoc>
        /// 
        void IUndo.Undo( UndoOperation operation )
        {
            // Only the first property in the operation is used.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object originalValue = undoProperty.Value;

            switch( propertyId )
            {
                // The cached attribute type is the one property undone here, restoring the value
                // stored by the AttributeType setter's RollbackManager.Set call.
                case PropertyId.ProcessAttribute_AttributeType:
                    {
                        Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAttributeType + "] Orig Value = [" + originalValue + "].", "Undo" );
                        // The value about to be replaced is kept so the swap can hand it back
                        // through originalValue.
                        object temp = _fieldAttributeType;
                        // The field is written directly, so undo makes no remote call and does not
                        // pass through the setter's equality check or rollback recording.
                        _fieldAttributeType = (ProcessAttributeType)originalValue;
                        originalValue = temp;
                        break;
                    }
                default:
                    // Properties not handled here go to the custom undo hook with their stored
                    // value.
                    originalValue = OnCustomUndo( propertyId, originalValue );
                    break;
            }
        }

        #endregion Undo

        #region Internal FindObject methods

        /// <devdoc>
        /// Internal/protected FindObject used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject InternalFindObject( int nOid )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject InternalFindObject( int nOid )
        {
            try
            {
                // A match on this object's own OID returns it without calling the hook.
                if( OID == nOid )
                {
                    return this;
                }

                ProxyArch.Interfaces.IObject childObject = null;
                // Otherwise the hook decides; it may return null, which the public FindObject logs
                // as not found.
                childObject = OnInternalFindObject( nOid );
                return childObject;
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Internal/protected FindObjectDeep used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject InternalFindObjectDeep( int nOid )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep( int nOid )
        {
            try
            {
                ProxyArch.Interfaces.IObject childObject = null;

                // The deep search also returns this object first when the OIDs match.
                if( OID == nOid )
                {
                    return this;
                }


                // On no match, the deep-search hook supplies the result.
                childObject = OnInternalFindObjectDeep( nOid );

                return childObject;
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Internal/protected FindServerObject used by generated classes.
        /// <p>  public override ProxyArch.Interfaces.IObject InternalFindServerObject( int nServerObjectId )</p>
        /// </devdoc>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject( int nServerObjectId )
        {
            try
            {
                ProxyArch.Interfaces.IObject childObject = null;
                // This object is never returned here, even if nServerObjectId matches one of its
                // ids; only the hook can find a match.
                childObject = OnInternalFindServerObject( nServerObjectId );
                return childObject;
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Internal/protected GetChildServerObjects used by generated classes.
        /// <p>  public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary( Of  ServerObjectBase , int) dictServerObjects )</p>
        /// </devdoc>
        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            try
            {
                // The increment changes only this local copy, so the hook records children one
                // level deeper than the level the caller passed in.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Internal/protected GetChildSubObjects used by generated classes.
        /// <p>  public override void InternalGetChildSubObjects( List (Of IObject) childObjects )</p>
        /// </devdoc>
        public override void InternalGetChildSubObjects( List<ProxyArch.Interfaces.IObject> childObjects )
        {
            try
            {
                // The collecting object adds itself before its children, so the list always starts
                // with this object for this call.
                childObjects.Add( this );
                OnInternalGetChildSubObjects( childObjects );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <devdoc>
        /// Internal/protected IsReferencedInHierarchy used by generated classes.
        /// <p>  public override Boolean InternalIsReferencedInHierarchy( int nOid )</p>
        /// </devdoc>
        public override bool InternalIsReferencedInHierarchy( int nOid )
        {
            try
            {
                // Returns true when the OID is this object's own; otherwise the hook decides.
                if( OID == nOid )
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy( nOid );
            }
            catch( Exception ex )
            {
                Common.Proxy.Logging.Logger.DoLog( "ProcessAttribute.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex );
                throw;
            }
        }

        #endregion Internal FindObject methods


    }
}
