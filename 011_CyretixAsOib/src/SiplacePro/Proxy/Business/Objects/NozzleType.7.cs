/*
 * Client-side half of the NozzleType class: it forwards calls to a remote INozzleType service
 * channel for the session the object belongs to, and keeps the locally held sub-objects in step
 * with create and delete notifications. Every remote call has the same shape. It opens a
 * TransactionScope on the session and tries the channel call up to MaxNumberOfRetryAttempts times,
 * with ReliableChannelHelper checking liveness and handling communication and socket errors. It
 * then copies the result out and commits. Instance methods use SessionInstance through GetChannel,
 * while the static creators use either Session.CurrentSession or a session passed in.
 * Business-rule hooks run after the commit, and any exception is logged and rethrown unchanged.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Linq;

    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;



    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Public Static SPIBL methods

        /// <summary>
        /// Single-session variant: it binds to whatever Session.CurrentSession is at call time, so
        /// callers holding several sessions should use the overload that takes the session
        /// explicitly.
        /// </summary>
        [System.Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.NozzleType CreateCustomNozzleType( ProxyBiz.Folder folder,ProxyBiz.NozzleType sourceNozzleType,out ProxyArch.Identity identity, Session session)' if you are connecting to more than one adapter.")]
        public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identity )
        {
            // Captured once, so the retry loop, the identity cache and the object lookup below all
            // work against the same session even if the current session changes mid-call.
            Session session = Session.CurrentSession;
            try
            {
                // Only OIDs cross the wire; a null folder or source type is sent as a null OID
                // rather than failing here, leaving the service to decide what a missing argument
                // means.
                int? folderOid = ( folder != null ) ? folder.OID : (int?) null;
                int? sourceNozzleTypeOid = ( sourceNozzleType != null ) ? sourceNozzleType.OID : (int?) null;

                // Data-contract identity filled by the service call; it stays null if no attempt
                // succeeds, and is converted to the proxy Identity only after the loop.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity1 = null;
                identity = null;
                NozzleType returnNozzleType = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType result_type = null;

                // The scope spans the remote call and the local object lookup, so the commit
                // happens only after the returned data has been mapped to a proxy instance.
                using ( TransactionScope transactionScope = new TransactionScope( session ) )
                {
                    // The counter is passed by ref to the helper methods, which may change it, so
                    // the number of passes is not fixed at MaxNumberOfRetryAttempts. If every pass
                    // fails without the helpers throwing, the loop ends with result_type still
                    // null.
                    for ( int retryAttempts = 0; retryAttempts < session.MaxNumberOfRetryAttempts; retryAttempts++ )
                    {
                        try
                        {
                            // A session that is neither known alive nor still initializing is
                            // probed first instead of being called; that pass makes no service
                            // call, and the next pass tries again.
                            if ( !( session.IsServiceAlive || session.IsInitializing ) )
                            {
                                ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
                            }
                            else
                            {
                                // The channel is looked up by the service name and session on each
                                // attempt, so a channel the error handler has replaced is picked
                                // up on retry.
                                result_type = SessionManager.GetChannel<INozzleType>( "INozzleType", session ).CreateCustomNozzleType( folderOid, sourceNozzleTypeOid, out identity1 );

                                // We made a successful connection
                                session.IsServiceAlive = true;
                                // Leaving the loop here is the only way a pass counts as a
                                // success; the flag above marks the session alive for later
                                // callers.
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            // Only communication and socket failures are retried; any other
                            // exception escapes the loop and the scope and reaches the outer
                            // catch, so no commit happens.
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, session );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, session );
                        }
                    }
                    // Runs even when no attempt succeeded, in which case the cache is asked for
                    // the identity of a null contract.
                    identity = ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity )session.IdentityCache.GetOrCreateIdentityFromDataContract( identity1 );
                    // A null result, whether from the service or from exhausted retries, leaves
                    // returnNozzleType null instead of creating an empty proxy.
                    if ( result_type != null )
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataReturn = result_type;
                        // Goes through the session's object helper so that a NozzleType already
                        // known to this session is reused rather than duplicated.
                        returnNozzleType =  ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>( session, dataReturn);
                    }
                    // Reached even when every attempt failed, so a commit does not by itself mean
                    // the service call happened.
                    transactionScope.Commit();
                }
                // The hook runs outside the transaction, sees the original folder and source
                // objects, may replace the returned instance and, through ref, the identity as
                // well.
                returnNozzleType = OnCreateCustomNozzleTypeBusinessRuleCheck( returnNozzleType, folder, sourceNozzleType,ref identity);
                return returnNozzleType;
            }
            catch  ( System.Exception ex ) 
            { 
                Logger.DoLog( "NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, ex );
                // A bare rethrow keeps the original stack trace after logging.
                throw;
            }  
        }

        /// <summary>
        /// Same flow as the parameterless-session overload, but every step uses the session passed
        /// in, which lets callers connected to several adapters pick the right one.
        /// </summary>
        public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identity, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
          
            try
            {
                // As above, only OIDs are sent, and a null argument becomes a null OID.
                int? folderOid = ( folder != null ) ? folder.OID : (int?) null;
                int? sourceNozzleTypeOid = ( sourceNozzleType != null ) ? sourceNozzleType.OID : (int?) null;

                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity1 = null;
                identity = null;
                NozzleType returnNozzleType = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType result_type = null;

                // The scope, the retry loop, the identity cache and the instance lookup all use
                // the caller's session.
                using ( TransactionScope transactionScope = new TransactionScope( session ) )
                {
                    for ( int retryAttempts = 0; retryAttempts < session.MaxNumberOfRetryAttempts; retryAttempts++ )
                    {
                        try
                        {
                            if ( !( session.IsServiceAlive || session.IsInitializing ) )
                            {
                                ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
                            }
                            else
                            {
                                result_type = SessionManager.GetChannel<INozzleType>( "INozzleType", session ).CreateCustomNozzleType( folderOid, sourceNozzleTypeOid, out identity1 );

                                // We made a successful connection
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, session );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, session );
                        }
                    }
                    // Converted through the given session's cache, so the identity belongs to the
                    // same session as the returned object.
                    identity = ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity )session.IdentityCache.GetOrCreateIdentityFromDataContract( identity1 );
                    if ( result_type != null )
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataReturn = result_type;
                        returnNozzleType =  ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>( session, dataReturn);
                    }
                    transactionScope.Commit();
                }
                // Runs after the commit, with the same rights to replace the result and the
                // identity as in the other overload.
                returnNozzleType = OnCreateCustomNozzleTypeBusinessRuleCheck( returnNozzleType, folder, sourceNozzleType,ref identity);
                return returnNozzleType;
            }
            catch  ( System.Exception ex ) 
            { 
                Logger.DoLog( "NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }  
        }
        #endregion

        #region Public Methods

    
        /// <summary> Copy data from source to target.</summary>
        /// <param name="nozzleType"> The source defaults to use. If null, application constants will be used. </param>  
        public  void CopyDefaults ( NozzleType nozzleType )
            {
        
            try
            {
                // A null source becomes a null OID; per the summary, the service then falls back
                // to application constants.
                System.Nullable<int> nozzleType_ptr = ( nozzleType != null ) ? new System.Nullable<int>( nozzleType.OID ) : (System.Nullable<int>) null;
                      

                // The copy happens on the server for this object's OID; no local field of this
                // proxy is updated here.
                using(TransactionScope transactionScope = new TransactionScope( SessionInstance ))
                {
                    for ( int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++ )
                    {
                        try
                        {
                            if ( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryAttempts );
                            }
                            else
                            {
                                // The call returns nothing, so success is known only because no
                                // exception was thrown before the break.
                                GetChannel()
                                    .CopyDefaults(
                                        OID,
                                        nozzleType_ptr
                                    
                                    );
                                // We made a successful connection
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                    }
                  
                    transactionScope.Commit();
                }
                // Called only after a commit and outside the scope; an exception thrown by the
                // hook is logged and rethrown like a service failure.
                OnCopyDefaultsBusinessRuleCheck(nozzleType);
            }
            catch  ( System.Exception ex ) 
            { 
                Logger.DoLog( "NozzleType.CopyDefaults(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }  
        }

    
        /// <summary> Determines if this NozzleType is a custom NozzleType.</summary>
        /// <returns> True if this instance is custom, otherwise false. </returns>  
        public  bool IsCustom ()
            {
        
            try
            {
                // Both start false, so if no attempt succeeds the method reports false rather than
                // throwing. For example, a MaxNumberOfRetryAttempts of 0 skips the loop entirely
                // and returns false.
                bool result_retVal = false;bool result_type = false;
                      

                using(TransactionScope transactionScope = new TransactionScope( SessionInstance ))
                {
                    for ( int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++ )
                    {
                        try
                        {
                            if ( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryAttempts );
                            }
                            else
                            {
                                // The answer comes from the service on every call; nothing is
                                // cached on this proxy.
                                result_type = GetChannel()
                                    .IsCustom(OID);
                                // We made a successful connection
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                    }
                    // Copied inside the scope so that the value returned is the one read under
                    // this transaction.
                    result_retVal = result_type;
                    transactionScope.Commit();
                }

                // No business-rule hook follows this query, unlike the create and copy methods.
                return result_retVal;
            }
            catch  ( System.Exception ex ) 
            { 
                Logger.DoLog( "NozzleType.IsCustom(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }  
        }

    
        /// <summary> Creates an alternate string representation of an instance.</summary>
        /// <returns> The representation. </returns>  
        public  string AlternateToString ()
            {
        
            try
            {
                // Both start null, so a null return can mean either that the service returned null
                // or that every attempt failed.
                string result_retVal = null;string result_type = null;
                      

                using(TransactionScope transactionScope = new TransactionScope( SessionInstance ))
                {
                    for ( int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++ )
                    {
                        try
                        {
                            if ( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryAttempts );
                            }
                            else
                            {
                                result_type = GetChannel()
                                    .AlternateToString(OID);
                                // We made a successful connection
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, ex, SessionInstance );
                        }
                    }
                    // As in IsCustom, the result is taken before the commit and returned after the
                    // scope is disposed.
                    result_retVal = result_type;
                    transactionScope.Commit();
                }

                return result_retVal;
            }
            catch  ( System.Exception ex ) 
            { 
                Logger.DoLog( "NozzleType.AlternateToString(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }  
        }


        #endregion



        #region Private Methods

        /// <summary>
        /// Resolves the channel afresh for this object's own session on each call instead of
        /// keeping a reference.
        /// </summary>
        private INozzleType GetChannel()
        {
            return SessionManager.GetChannel<INozzleType>( "INozzleType", SessionInstance );
        }

         #endregion

        #region Standard Custom Implementation


        #region IProxy

        /// <summary>
        /// Gets the proxy (only needed for system objects/interfaces).
        /// </summary>
        /// <returns>The proxy.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Explicit interface implementation: callers reach the raw service channel only
            // through an IProxy reference, not through a NozzleType reference.
            return GetChannel();
        }


        #endregion


        #region ProcessCreateNotification

        
        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id of the notification. Single sub-objects are created
            // in place, collections are handed the notification, and unknown ids go to the custom
            // hook.
            switch ( notificationCreate.AID_Int)
            {
                // A cross-section with OID 0 is treated like a missing one and replaced by the
                // instance from the notification.
                case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleType_m_spCrossSection:
                    // Er erstellt hier nur neue Objekte wenn diese noch nicht vorhanden sind. Damit stellen wir sicher, dass wir nur eine Instanz von jedem Hilfsobjekt haben.
                    
                    if (   _fieldCrossSection == null 
                        ||  _fieldCrossSection.OID == 0)
                    {
                        _fieldCrossSection =  ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleCrossSection>(SessionInstance,notificationCreate,this);
                    }
                    break;

                case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleType_m_spComments:
                    // The comments collection applies the notification itself; the field is used
                    // without a null check, so it must already be initialised when notifications
                    // arrive.
                    _fieldComments.ProcessCreateNotification(notificationCreate); 
                    
                    break;

                case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleType_m_spInterferingOutline:
                    // Er erstellt hier nur neue Objekte wenn diese noch nicht vorhanden sind. Damit stellen wir sicher, dass wir nur eine Instanz von jedem Hilfsobjekt haben.
                    
                    if (   _fieldInterferingOutline == null 
                        ||  _fieldInterferingOutline.OID == 0)
                    {
                        // Same rule as for the cross-section: a missing outline, or one whose OID
                        // is 0, is replaced.
                        _fieldInterferingOutline =  ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(SessionInstance,notificationCreate,this);
                    }
                    break;

                case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleType_m_spExternalLinks:
                    // Delegated like the comments collection, with the same requirement that the
                    // field is already set.
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate); 
                    
                    break;

                case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleType_m_spAdvancedSettings:
                    // Er erstellt hier nur neue Objekte wenn diese noch nicht vorhanden sind. Damit stellen wir sicher, dass wir nur eine Instanz von jedem Hilfsobjekt haben.
                    
                    if (   _fieldAdvancedSettings == null 
                        ||  _fieldAdvancedSettings.OID == 0)
                    {
                        // Same rule as the other single sub-objects, applied to the advanced
                        // settings.
                        _fieldAdvancedSettings =  ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdvancedNozzleSettings>(SessionInstance,notificationCreate,this);
                    }
                    break;

                default:
                    // Associations not handled above go to the partial hook, so a new association
                    // id that is not listed here is not dropped silently as long as the hook
                    // handles it.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion


        #region ProcessDeleteSubObject

        /// <summary>
        /// Returns true as soon as one sub-object or collection owns the deleted OID; the checks
        /// run in a fixed order and stop at the first match, and the custom hook decides the result
        /// when none matches.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification ( int nDeleteSubObjectOid)
        {
            #region Subobjects

            // A null field is skipped, so a sub-object that was never created cannot match an OID.
            if (_fieldCrossSection != null )
            {
                if (   _fieldCrossSection.OID == nDeleteSubObjectOid)
                {  
                    // The named server parent, when present, drops the sub-object too, so it does
                    // not keep a stale reference after this proxy forgets it.
                    if ( ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldCrossSection);
                    }
                    // Clearing the field lets a later create notification for this association
                    // build a fresh instance, since ProcessCreateNotification creates one only
                    // when the field is null or has OID 0.
                    _fieldCrossSection = null;
                    
                    return true;
                }
            }      

            // The collection checks its own members and reports whether it removed one; like the
            // create path, this assumes the collection field is not null.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldInterferingOutline != null )
            {
                if (   _fieldInterferingOutline.OID == nDeleteSubObjectOid)
                {  
                    if ( ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldInterferingOutline);
                    }
                    _fieldInterferingOutline = null;
                    
                    return true;
                }
            }      

            // Checked after the interfering outline, following the same order as the fields above.
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldAdvancedSettings != null )
            {
                if (   _fieldAdvancedSettings.OID == nDeleteSubObjectOid)
                {  
                    if ( ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldAdvancedSettings);
                    }
                    _fieldAdvancedSettings = null;
                    
                    return true;
                }
            }      
           #endregion Subobjects
            // The final answer comes from the partial hook, so an OID that matches nothing here
            // returns whatever the hook returns.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion

        #endregion
    }
    
    
}
